using UnityEngine;
using Xunit;

public class LevelCompleteTests : ScreenTest
{
    [Fact]
    public void LevelcomUnlocksTheNextLevelShowsTheCountsAndPlayRequestsLoading()
    {
        Levelcom.Levelinc = 2;
        BallUserControl.score = 120;
        GameManager.totalCoin = 40;
        GameManager.foundCoin = 7;
        Load("LevelComplete");
        Assert.True(Logged("Ad: banner LEVEL_COMPLETE"));
        Assert.Equal(3, Levelcom.Levelinc);
        Assert.Equal(3, Unlocked);
        Assert.Equal(120, BallUserControl.totScore);
        Assert.True(Logged("Ad: rate popup"));
        Assert.Empty(Engine.labels);

        // Nothing is drawn at load; after 40 frames the labels show total coins, found coins and
        // total score, in that order.
        Engine.Wait(2);
        Assert.Equal(new[] { "40", "7", "120" }, Engine.labels);
        Tap("Play_Btn");
        Assert.True(Logged("LoadLevel Loading"));
        Tap("More_Btn");
        Assert.True(IntegerAdsManager.Instance.IsMoreGamesShowing);
    }

    [Theory]
    [InlineData(2, true, 0, 2, 2)]   // a bonus level keeps Levelinc
    [InlineData(3, false, 9, 4, 9)]  // the unlock never lowers; no rate popup at 4
    public void LevelcomRules(int levelinc, bool bonus, int saved, int nextLevelinc, int unlocked)
    {
        Levelcom.Levelinc = levelinc;
        MenuPage.BONNUSLVL_PLAYING = bonus;
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, saved);
        Load("LevelComplete");
        Assert.Equal(nextLevelinc, Levelcom.Levelinc);
        Assert.Equal(unlocked, Unlocked);
        Assert.False(Logged("Ad: rate popup"));
    }

    [Fact]
    public void GameWinPageUnlocksItsLevelShowsTheCountsAndPlayOpensTheMenu()
    {
        GameWinPage.Levelinc = 4;
        MenuPage.BONNUSLVL_PLAYING = true;
        BallUserControl.score = 50;
        GameManager.totalCoin = 30;
        Load("GameWin");
        Assert.True(Logged("Ad: popup LEVEL_COMPLETE"));
        Assert.Equal(4, Unlocked);
        Assert.Equal(50, BallUserControl.totScore);

        Engine.Wait(2);
        Assert.Equal("30", Engine.labels[0]);
        Tap("Play_Btn");
        Assert.False(MenuPage.BONNUSLVL_PLAYING);
        // Tapping Play loads the menu scene at the end of the tap's frame, so the menu's script
        // can be found.
        Assert.NotNull(Object.FindObjectOfType(typeof(MenuPage)));
    }
}
