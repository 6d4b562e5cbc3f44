/*
 * Checks swiping through the truck-selection levels. Each drag brings the next or previous level
 * to the centre position, swiping stops at levels 1 and 17, and tapping the selector starts a
 * level only when it is unlocked.
 */
using UnityEngine;
using Xunit;

public class TruckSelectionTests : ScreenTest
{
    /// <summary>
    /// A 300-pixel leftward drag moves forward one level, and DragRight moves back one.
    /// </summary>
    static void DragLeft() => Engine.Drag(new Vector3(1000, 600, 0), new Vector3(700, 600, 0));
    static void DragRight() => Engine.Drag(new Vector3(700, 600, 0), new Vector3(1000, 600, 0));
    /// <summary>
    /// Gives a level object's x position; 0.392 is where these asserts expect the centred level to
    /// sit.
    /// </summary>
    static float X(int level) => GameObject.Find("Level_" + level).transform.position.x;

    [Fact]
    public void SwipingCentresALevelAndATapStartsIt()
    {
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
        Load("TruckSelection");
        Assert.Equal(0.392f, X(1));

        DragLeft();
        DragLeft();
        Assert.Equal(0.392f, X(3));
        Tap("LevelSelectionObj");
        Assert.True(Logged("LoadLevel Loading"));
        Assert.Equal(3, Levelcom.Levelinc);

        Tap("Homebtn");
        Assert.NotNull(Object.FindObjectOfType(typeof(MenuPage)));
    }

    [Fact]
    public void SwipingStopsAtLevelsOneAndSeventeenAndALockedLevelDoesNotStart()
    {
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
        Load("TruckSelection");
        DragRight();
        Assert.Equal(0.392f, X(1));

        // Seventeen drags are one more than the sixteen that reach level 17, so the last drag
        // checks that swiping stops there.
        for (int i = 0; i < 17; i++) DragLeft();
        Assert.Equal(0.392f, X(17));
        DragRight();
        Assert.Equal(0.392f, X(16));

        Tap("LevelSelectionObj");
        Assert.False(Logged("LoadLevel Loading"));
        // Levelinc keeps the 1 set by the base class, because the locked level 16 did not start.
        Assert.Equal(1, Levelcom.Levelinc);
    }
}
