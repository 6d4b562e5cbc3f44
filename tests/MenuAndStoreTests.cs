/*
 * Checks the menu scene's banner request, the scenes its buttons request, and the more-games
 * overlay blocking taps. It also checks that store purchases raise the saved unlock count only
 * when billing reports payment.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class MenuAndStoreTests : ScreenTest
{
    [Fact]
    public void MenuTapRequestsItsSceneAndMoreGamesBlocksTaps()
    {
        // Set to true first so the assert after loading shows that the menu clears it.
        BallUserControl.viewcam8 = true;
        Load("MenuPage");
        Assert.True(Logged("Ad: banner MENU"));
        Assert.False(BallUserControl.viewcam8);

        Tap("PlayBtn");
        Assert.True(Logged("LoadLevel selectjoystick"));

        // While more-games is showing, the settings tap must not request its scene.
        Tap("MoreGames");
        Assert.True(IntegerAdsManager.Instance.IsMoreGamesShowing);
        Tap("SettingsBtn");
        Assert.False(Logged("LoadLevel SettingPage"));
    }

    [Fact]
    public void StoreUnlocksAllLevelsOnlyOnAPaidFirstProductAndHomeOpensTheMenu()
    {
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
        Load("MenuPage");
        Tap("StoreBtn");
        Assert.Same(Store.obj, Object.FindObjectOfType(typeof(Store)));

        Tap("BuyBtn1");
        Assert.True(Logged("Billing: purchase of " + IntegerInApps.Instance.allSkus[0] + " not paid"));
        Assert.Equal(3, Unlocked);

        // From here purchases are paid. BuyBtn2 leaves the count at 3 while BuyBtn1 raises it to
        // 17, so only the first product unlocks levels.
        GoogleIAB.paid = true;
        Tap("BuyBtn2");
        Assert.Equal(3, Unlocked);
        Tap("BuyBtn1");
        Assert.Equal(17, Unlocked);

        Tap("HomeBtn");
        Assert.NotNull(Object.FindObjectOfType(typeof(MenuPage)));
    }
}
