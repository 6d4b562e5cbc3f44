using UnityEngine;

public class ApplicationPlatform : MonoBehaviour {

	// Use this for initialization
	private void Start () 
	{
        // Only an object named LeftJoystick reacts; on other platforms its texture keeps its scene
        // setting.
        if (this.name == "LeftJoystick")
        {
            // make left joystick visible on Android only
            if (Application.platform == RuntimePlatform.Android)
            {
                GetComponent<GUITexture>().enabled = true;
            }
        }
	}
	
}
