using UnityEngine;

/// <summary>
/// The ball's control script in the game scene. Its camera-view flags and scores are static, so the
/// menu and the level-complete pages can read and clear them.
/// </summary>
public class BallUserControl : MonoBehaviour
{
	public static bool viewcam1, viewcam2, viewcam3, viewcam4, viewcam5, viewcam6, viewcam7, viewcam8, camview1;
	public static int score, totScore;
}
