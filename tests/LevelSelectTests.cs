/*
 * Drives the level-select scene through the shared screen harness. It checks each tile's texture
 * against the saved unlock count, which taps start a level, how the paging arrows move the level
 * strip, and that the home button requests the menu.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : ScreenTest
{
    /// <summary>
    /// Reads the name of the texture on a tile's material, so a tile's locked or unlocked look can
    /// be compared as a plain string.
    /// </summary>
    static string TextureOf(string name) => GameObject.Find(name).renderer.material.mainTexture.name;

    [Fact]
    public void LevelsShowsLocksStartsAnUnlockedLevelPagesAndGoesHome()
    {
        // Three levels unlocked makes Level3 the highest tile that starts and Level4 the first
        // locked one.
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
        Load("LevelSelect");
        var home = GameObject.Find("Home").guiTexture;
        Assert.Equal((200f, 100f), (home.pixelInset.width, home.pixelInset.height));
        Assert.Equal(("unlock1", "unlock3", "lock"), (TextureOf("Level1"), TextureOf("Level3"), TextureOf("Level4")));

        Tap("Level3");
        Assert.True(Logged("LoadLevel Loading"));
        Assert.Equal(3, Levelcom.Levelinc);
        // Clearing the log lets the next assert show that tapping a locked tile logs nothing at
        // all.
        Engine.log.Clear();
        Tap("Level4");
        Assert.Empty(Engine.log);
        Tap("Level1");
        Assert.True(Logged("LoadLevel ballselction"));

        TapAt(new Vector3(1150, 180, 0));  // the next arrow
        Assert.Equal(-35.82f, GameObject.Find("Levels").transform.position.x);
        TapAt(new Vector3(100, 180, 0));   // the previous arrow
        Assert.Equal(0.5f, GameObject.Find("Levels").transform.position.x);
        // Only the strip's position after one more previous tap shows where the paging stopped.
        for (int i = 0; i < 5; i++) TapAt(new Vector3(1150, 180, 0));  // the fifth finds no arrow on the last page
        TapAt(new Vector3(100, 180, 0));
        Assert.Equal(-111.0924f, GameObject.Find("Levels").transform.position.x);

        Tap("Home");
        Assert.True(Logged("LoadLevel Menu"));
    }

    /// <summary>
    /// Each row gives the saved unlock count, a tile and the texture expected on it. A count past
    /// the tile's number, such as 17 for Level10, still shows it unlocked.
    /// </summary>
    [Theory]
    [InlineData(0, "Level2", "lock")]
    [InlineData(5, "Level5", "unlock5")]
    [InlineData(5, "Level6", "lock")]
    [InlineData(17, "Level10", "unlock10")]
    public void ATileUnlocksAtItsNumber(int saved, string tile, string texture)
    {
        if (saved > 0) PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, saved);  // 0: nothing saved yet
        Load("LevelSelect");
        Assert.Equal(texture, TextureOf(tile));
    }
}
