using System.Collections.Generic;
using Prime31;
using UnityEngine;
using Xunit;

// The scripts share static state, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with nothing saved, nothing paid, and the game's statics at their start.</summary>
public abstract class ScreenTest
{
    protected ScreenTest()
    {
        PlayerPrefs.path = null;
        PlayerPrefs.values = new Dictionary<string, int>();
        Engine.log.Clear();
        GoogleIAB.paid = false;
        IntegerAdsManager.Instance.IsMoreGamesShowing = false;
        Application.platform = RuntimePlatform.LinuxPlayer;
        Levelcom.Levelinc = GameWinPage.Levelinc = 1;
        MenuPage.BONNUSLVL_PLAYING = false;
        BallUserControl.score = BallUserControl.totScore = 0;
    }

    /// <summary>Loads the scene and runs its first frame, as the example does.</summary>
    protected static void Load(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    protected static void Tap(string name) => TapAt(Engine.PointOf(name));

    protected static void TapAt(Vector3 point)
    {
        Engine.Tap(point);
        Engine.Wait(0.5f);
    }

    protected static bool Logged(string line) => Engine.log.Contains(line);

    protected static int Unlocked => PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
}
