using UnityEngine;

/// <summary>
/// Sizes GUI textures for the screen, as Levels' own buttoncalculations does. ydashval and zval are
/// shared, so read them right after each call: Screen.width / ydashval is the width and
/// Screen.width / zval the height.
/// </summary>
public class guiControl : MonoBehaviour
{
	static float xval, xdashval;
	public static float ydashval, zval;

	public static void buttoncalculations (float buttonwidth , float buttonheight , float pageres , float minscreen)
	{
		xval = buttonwidth/buttonheight;
		xdashval = (buttonwidth *minscreen) / pageres ;
		ydashval = minscreen/xdashval;
		zval = xval * ydashval;
	}
}
