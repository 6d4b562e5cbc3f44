// Stand-in for the game maker's ad manager and ad ids, which are not in these sources: ads are
// logged, not shown.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE }

public static class AdIDs
{
    public const string GamePackageName = "com.example.game";
}

public class IntegerAdsManager
{
    public static readonly IntegerAdsManager Instance = new IntegerAdsManager();

    /// <summary>True once the more-games page is shown.</summary>
    public bool IsMoreGamesShowing { get; internal set; }

    public void ShowAd(GameState state) => Debug.Log("Ad: banner " + state);
    public void ShowPopupAd(GameState state) => Debug.Log("Ad: popup " + state);
    public void ShowRatePopup() => Debug.Log("Ad: rate popup");

    public void ShowMoreGames()
    {
        IsMoreGamesShowing = true;
        Debug.Log("Ad: more games page");
    }
}
