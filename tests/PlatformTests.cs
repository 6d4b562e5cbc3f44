/*
 * Checks setup that depends on the platform and on pausing. It covers which joystick textures are
 * enabled on each platform, and the +1 button's creation, its positioning and its refresh on
 * resume.
 */
using UnityEngine;
using Xunit;

public class PlatformTests : ScreenTest
{
    [Theory]
    [InlineData(RuntimePlatform.Android, true)]
    [InlineData(RuntimePlatform.LinuxPlayer, false)]
    public void OnlyTheLeftJoystickTurnsOnAndOnlyOnAndroid(RuntimePlatform platform, bool leftOn)
    {
        Application.platform = platform;
        Load("Joystick");
        Assert.Equal(leftOn, GameObject.Find("LeftJoystick").guiTexture.enabled);
        Assert.False(GameObject.Find("RightJoystick").guiTexture.enabled);
    }

    [Fact]
    public void PlusButtonIsCreatedHiddenAndRefreshedOnResumeOnlyWhileShown()
    {
        Load("MenuPage");
        var plus = GPlus.Instance;
        plus.Create();
        Assert.True(Logged("Gplus URL :: https://market.android.com/details?id=" + AdIDs.GamePackageName));
        Assert.True(Logged("+1 button hidden"));

        plus.Show();
        plus.SetPosition(20, 40);
        Assert.True(Logged("+1 button at 20,40"));
        // A pause and resume while the button is shown logs one refresh. The resume after Hide
        // must not log another, so the log holds exactly one.
        Engine.Pause(true);
        Engine.Pause(false);
        plus.Hide();
        Engine.Pause(false);
        Assert.Single(Engine.log, "+1 button refreshed");
    }
}
