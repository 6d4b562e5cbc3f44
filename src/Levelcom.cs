/*
 * Runs a level-complete screen. Awake hides the background and moves four buttons out of view.
 * Start resets camera and save-point flags, adds the level score to the running total, animates
 * the panel in, advances the shared level counter and stores it as unlocked. A click is found by
 * raycasting from this object's camera; a hit sets a flag, and ButtonsClick acts on that flag 0.3
 * seconds later. After two seconds, OnGUI begins drawing coin and score labels.
 */
using UnityEngine;
using System.Collections;

public class Levelcom : MonoBehaviour
{
	public GUIStyle guiStyle;
	/// <summary>
	/// Static, so it keeps its value across scene loads; it starts at 1 and Start raises it.
	/// </summary>
	public static int Levelinc=1;
	private int increment;
	public string NextLevel;
	public static string nextLevel;
	public GameObject lc_bg;
	public GameObject next_btn;
	public GameObject moreG_btn;
	public GameObject achive_btn;
	public GameObject leadr_btn;	
	bool nextBtnBool= false;
	bool moreGamesBool=false;
	
	bool achivBool=false;
	bool leaderBool=false;
	Color myColor;	
	static public  bool fromLevelComplete= false;
	
	public Color selectedOverColor;
	public static int nextlevel;
	public int unlocklevel;

	void Awake()
	{
		// These near-zero-length tweens set the hidden starting state at once, so the delayed
		// tweens in Start animate from there.
		iTween.FadeTo(lc_bg.gameObject, iTween.Hash("alpha",0,"time",0.001f));
		iTween.MoveTo(next_btn.gameObject, iTween.Hash("y",-5,"time",0.001f));	
		iTween.MoveTo(moreG_btn.gameObject, iTween.Hash("y",-5,"time",0.001f));
		iTween.MoveTo(achive_btn.gameObject, iTween.Hash("y",6,"time",0.001f));	
		iTween.MoveTo(leadr_btn.gameObject, iTween.Hash("y",6,"time",0.001f));
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}
	
	// Use this for initialization
	void Start ()
	{	
		print(" in lc start1 :"+PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	
		guiStyle.fontSize = Screen.height/30;
		BallUserControl.viewcam1 = false;
		BallUserControl.viewcam2 = false;
		BallUserControl.viewcam3 = false;
		BallUserControl.viewcam4 = false;
		BallUserControl.viewcam5 = false;
		BallUserControl.camview1 = false;
		savepoints.savepoint1 = false;
		savepoints.savepoint2 = false;
		savepoints.noSavePoints = false;		
		myColor.a = 0f;
		
		StartCoroutine (wait());

		// Adds this level's score to the running total each time the screen starts.
		BallUserControl.totScore += BallUserControl.score ;
		Invoke("delaySubmit",0.5f);

		iTween.FadeTo(lc_bg.gameObject, iTween.Hash("alpha",1,"time",1,"delay",0.1f));
		iTween.MoveTo(next_btn.gameObject, iTween.Hash("y",-0.33f,"time",1,"delay",1));	
		iTween.MoveTo(moreG_btn.gameObject, iTween.Hash("y",-0.33f,"time",1,"delay",1.2f));
		iTween.MoveTo(achive_btn.gameObject, iTween.Hash("y",4.2f,"time",1,"delay",1.4f));	
		iTween.MoveTo(leadr_btn.gameObject, iTween.Hash("y",4.2f,"time",1,"delay",1.6f));

		// A bonus level does not advance the counter; for example, Levelinc stays 4 after a bonus
		// round.
		if(MenuPage.BONNUSLVL_PLAYING == false)
		{
			Levelinc ++;
		}
		 NextLevel = "Level" + Levelinc;
		///UNLOCK THE LEVELS HERE....
		if(Levelinc   >= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,Levelinc);
		}

		// Shows the rate popup when the counter reaches 3, 6 or 9.
		if(Levelinc == 3 || Levelinc == 6 || Levelinc == 9)
		{
			IntegerAdsManager.Instance.ShowRatePopup();
		}
	}



	void delaySubmit(){
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			// Uses the Camera component on this GameObject. Buttons are matched by the name of the
			// hit transform.
			Ray mouseRay = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit mouseHit;
			if(Physics.Raycast(mouseRay,out mouseHit))
			{
				if(mouseHit.transform.name == "Play_Btn")
				{
					// Clearing the bonus flag lets the next level-complete screen increment
					// Levelinc again.
					MenuPage.BONNUSLVL_PLAYING = false;
					nextBtnBool = true;
					iTween.FadeTo(next_btn.gameObject, iTween.Hash("alpha",0.5f,"time",0.1f,"delay",0.1f));
					// The 0.3 second delay lets the half-alpha fade show before the action runs.
					Invoke("ButtonsClick",0.3f);
				}
				if(mouseHit.transform.name == "More_Btn")
				{
					moreGamesBool = true;
					iTween.FadeTo(moreG_btn.gameObject, iTween.Hash("alpha",0.5f,"time",0.1f,"delay",0.1f));
					Invoke("ButtonsClick",0.3f);
				}
				if(mouseHit.transform.name == "AchiveBtn")
				{
					achivBool = true;
					iTween.FadeTo(achive_btn.gameObject, iTween.Hash("alpha",0.5f,"time",0.1f,"delay",0.1f));
					Invoke("ButtonsClick",0.3f);
				}
				if(mouseHit.transform.name == "LeaderBtn")
				{
					leaderBool = true;
					iTween.FadeTo(leadr_btn.gameObject, iTween.Hash("alpha",0.5f,"time",0.1f,"delay",0.1f));
					Invoke("ButtonsClick",0.3f);
				}

			}
		}
	}
	void ButtonsClick()
	{
		
		if(nextBtnBool)
		{
			// Each flag is reset before it is acted on, so a later ButtonsClick call does not
			// repeat that action.
			nextBtnBool = false;
			iTween.FadeTo(next_btn.gameObject, iTween.Hash("alpha",1f,"time",0.1f,"delay",0.1f));
			Application.LoadLevel("Loading");
		}
		if(moreGamesBool)
		{
			moreGamesBool = false;
			iTween.FadeTo(moreG_btn.gameObject, iTween.Hash("alpha",1f,"time",0.1f,"delay",0.1f));
			IntegerAdsManager.Instance.ShowMoreGames();
		}
	
	}
	bool showgui= false;
	
	void OnGUI()
	{
		if(showgui)
		{
			// Label positions scale with the screen size, and the font size is set in Start.
			GUI.Label(new Rect (Screen.width / 1.7f,Screen.height /3.2f,1000,1000),GameManager.totalCoin.ToString(),guiStyle);
		GUI.Label(new Rect(Screen.width/1.7f,Screen.height/2.4f,1000,1000),GameManager.foundCoin.ToString(),guiStyle);
		GUI.Label(new Rect(Screen.width/1.7f,Screen.height/1.85f,1000,1000),BallUserControl.score.ToString(),guiStyle);
		
			
		}
	}
	IEnumerator wait()
	{
		GUI.contentColor = Color.white;
		// showgui turns on after two seconds, once the panel animations are underway.
		yield return new WaitForSeconds(2);
		showgui=true;
		
	}
	
}
