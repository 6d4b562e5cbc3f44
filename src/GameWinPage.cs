/*
 * Runs a level-complete screen. Awake blanks the background, parks four buttons off screen and
 * requests ads; Start then fades the background in, slides the buttons into place one after
 * another, adds the level score to the running total and stores Levelinc as the unlocked level
 * when it is not below the saved one. Update raycasts each mouse press and matches the hit
 * object's name; a match dims that button, sets a flag and schedules ButtonsClick, which acts on
 * that flag. After two seconds OnGUI draws coin and score counts.
 */
using UnityEngine;
using System.Collections;

public class GameWinPage : MonoBehaviour {
	public static int Levelinc = 1;
	public GUIStyle guiStyle;
	public GameObject lc_bg;
	public GameObject next_btn;
	public GameObject moreG_btn;
	public GameObject achive_btn;
	public GameObject leadr_btn;
	private bool homeBtnBool =  false;
	private bool moreGamesBool =  false;
	private bool achivBool =  false;
	private bool leaderBool =  false;
	Color myColor;
	public static bool fromLevelComplete;

	public Color selectedOverColor;
	public static int nextlevel;
	public int unlocklevel;
	private bool showgui = false;

	void Awake(){
		// A time of 0.001 places things almost at once, so Start's tweens animate from these
		// hidden positions.
		iTween.FadeTo(lc_bg.gameObject, iTween.Hash("alpha", 0 , "time", 0.001));
		iTween.MoveTo(next_btn.gameObject, iTween.Hash("y", -5, "time", 0.001));
		iTween.MoveTo(moreG_btn.gameObject, iTween.Hash("y", -5, "time", 0.001));
		iTween.MoveTo(achive_btn.gameObject, iTween.Hash("y", +6, "time", 0.001));
		iTween.MoveTo(leadr_btn.gameObject, iTween.Hash("y", +6, "time", 0.001));
		IntegerAdsManager.Instance.ShowAd (GameState.LEVEL_COMPLETE);
		IntegerAdsManager.Instance.ShowPopupAd (GameState.LEVEL_COMPLETE);
	}
		
	void Start () {
		print (" in lc start1 :" +PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		guiStyle.fontSize = Screen.height / 30;
		myColor.a = 0;
		StartCoroutine (wait ());
		BallUserControl.totScore += BallUserControl.score;
		Invoke ("delaySubmit", 0.5f);
		iTween.FadeTo (lc_bg.gameObject, iTween.Hash ("alpha", 1, "time", 1, "delay", 0.1f));
		// Delays of 1, 1.2, 1.4 and 1.6 seconds bring the buttons in 0.2 s apart.
		iTween.MoveTo (next_btn.gameObject, iTween.Hash ("y", -0.33f, "time", 1, "delay", 1));
		iTween.MoveTo (moreG_btn.gameObject, iTween.Hash ("y", -0.33f, "time", 1, "delay", 1.2));
		iTween.MoveTo (achive_btn.gameObject, iTween.Hash ("y", 4.2f, "time", 1, "delay", 1.4));
		iTween.MoveTo (leadr_btn.gameObject, iTween.Hash ("y", 4.2f, "time", 1, "delay", 1.6));
		// Keeps the saved value from dropping: stored 5 and Levelinc 3 leaves 5, while Levelinc 6
		// writes 6.
		if (Levelinc >= PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)) {
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, (Levelinc));
		}
}

	void delaySubmit(){
	}
	void Update () {
			if (Input.GetMouseButtonDown (0)) {
				Ray ray = camera.ScreenPointToRay (Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
				// Names must match scene objects exactly, and only objects with colliders can be
				// hit.
				if (hit.transform.name == "Play_Btn") {
					MenuPage.BONNUSLVL_PLAYING = false;
					homeBtnBool = true;
					iTween.FadeTo(next_btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f,"delay",0.1f));
					// The 0.3 s wait lets the dim tween (0.1 s delay plus 0.1 s fade) finish
					// before ButtonsClick runs.
					Invoke ("ButtonsClick", 0.3f);
				}
				if (hit.transform.name == "More_Btn") {
					moreGamesBool = true;
					iTween.FadeTo(moreG_btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f,"delay",0.1f));
					Invoke ("ButtonsClick", 0.3f);

				}
				if (hit.transform.name == "AchiveBtn") {
					achivBool = true;
					iTween.FadeTo(achive_btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f,"delay",0.1f));
					Invoke ("ButtonsClick", 0.3f);
				}
				if (hit.transform.name == "LeaderBtn") {
					leaderBool = true;
					iTween.FadeTo(leadr_btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f,"delay",0.1f));
					Invoke ("ButtonsClick", 0.3f);
					}
				}
			}
	}
		
	void ButtonsClick(){
		if (homeBtnBool) {
			iTween.FadeTo(next_btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f,"delay",0.1f));
			Application.LoadLevel ("MenuPage");
		}
		if (moreGamesBool) {
			// Cleared so a later ButtonsClick scheduled by another button does not show more games
			// again.
			moreGamesBool = false;
			iTween.FadeTo(moreG_btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f,"delay",0.1f));
		IntegerAdsManager.Instance.ShowMoreGames ();
		}
	}

	void OnGUI ()
	{
		if(showgui)
		{
			// Labels sit at about 59% of screen width, with rows near 31%, 42% and 54% of its
			// height.
			GUI.Label (new Rect(Screen.width /1.7f, Screen.height / 3.2f, 1000, 1000),GameManager.totalCoin.ToString (), guiStyle);
			GUI.Label (new Rect(Screen.width / 1.7f, Screen.height / 2.4f, 1000, 1000),GameManager.foundCoin.ToString (), guiStyle);
			GUI.Label (new Rect(Screen.width / 1.7f, Screen.height / 1.85f, 1000, 1000),BallUserControl.score.ToString (), guiStyle);
		}
		
	}

	IEnumerator wait(){
		GUI.contentColor=Color.white;
		yield return new WaitForSeconds (2.0f);
		// Setting showgui to true is what makes OnGUI draw the counts, two seconds after Start.
		showgui = true;
	}
}
