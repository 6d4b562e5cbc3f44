/*
 * Drives the level-select screen. Start sizes four GUI textures from guiControl's scale results
 * and slides the Home and More Games buttons in. It then paints every level quad locked except
 * Level1, unlocks quads from the saved LevelsUnlocked count and clears the save-point flags. Each
 * frame the left mouse button is held, a raycast can start an unlocked level and a Home check can
 * return to the menu. OnGUI draws next and previous arrows that tween the Levels strip through
 * five positions, with clickCount as the current page.
 */
using UnityEngine;


public class Levels : MonoBehaviour {
	/// <summary>
	/// Results of buttoncalculations below: xval is width over height, xdashval the width scaled by
	/// minscreen over pageres, ydashval their ratio and zval the product of xval and ydashval.
	/// </summary>
	private float zval;
	private float xval;
	private float xdashval;
	private float ydashval;
	private float buttonwidth;
	private float buttonheight;
	private float pageres ;
	private float minscreen;

			public bool unlock;
	
	private GUITexture title;
	private GUITexture shadow1;
	
	private int levelcompletecheck1;
	
	private GUITexture backBtn;
	private GUITexture bg;
	private GUITexture innerbg;

	private GameObject levels;
	private GUITexture Stitle;
	private GUITexture Homebtn;
	private GUITexture moregamebtn;

	private Texture2D before;
	private Texture2D after1;
	private Texture2D after2;
	private Texture2D after3;
	private Texture2D after4;
	private Texture2D after5;
	private Texture2D after6;
	private Texture2D after7;
	private Texture2D after8;
	private Texture2D after9;
	private Texture2D after10;

	private GameObject level1;
	private GameObject level2;
	private GameObject level3;
	private GameObject level4;
	private GameObject level5;
	private GameObject level6;
	private GameObject level7;
	private GameObject level8;
	private GameObject level9;
	private GameObject level10;

	private GameObject levelNumber1;
	private GameObject levelNumber2;
	private GameObject levelNumber3;
	private GameObject levelNumber4;
	private GameObject levelNumber5;
	private GameObject levelNumber6;
	private GameObject levelNumber7;
	private GameObject levelNumber8;
	private GameObject levelNumber9;
	private GameObject levelNumber10;

	private GameObject lock2;
	private GameObject lock3;
	private GameObject lock4;
	private GameObject lock5;
	private GameObject lock6;
	private GameObject lock7;
	private GameObject lock8;
	private GameObject lock9;
	private GameObject lock10;

	/// <summary>
	/// Strip positions for pages 0 to 4; OnGUI picks one by clickCount and tweens the Levels object
	/// there, so page 1 moves it to x -35.82.
	/// </summary>
	private Vector3 levelPos1 = new Vector3 (0.5f , 23.14f , 0f);
	private Vector3 levelPos2 = new Vector3 (-35.82f , 23.14f , 0);
	private Vector3 levelPos3 = new Vector3 (-73.50154f , 23.14f , 0);
	private Vector3 levelPos4 = new Vector3 (-111.0924f , 23.14f , 0);
	private Vector3 levelPos5 = new Vector3 (-151.4047f , 23.14f , 0);

	private Vector3 shadowPos1 = new Vector3 (0.3f ,  0.64f , 1);
	/// <summary>
	/// Only the x of these two is used, as the slide-in target for Home and More Games in Start.
	/// </summary>
	private Vector3 Homebtnpos = new Vector3 (0.32f , 0.05f , 0);
	private Vector3 moregamebtnpos = new Vector3 (0.53f , 0.05f , 0);
	
	private GameObject[] locks = new GameObject [10];

	/// <summary>
	/// GUI styles that draw the previous and next page arrows in OnGUI.
	/// </summary>
	public GUIStyle prev;
	public GUIStyle next;

	private GameObject[] levelNumbers = new GameObject [10] ;
	private int increase = 7;

	/// <summary>
	/// Reused by MovementControl for each raycast.
	/// </summary>
	private RaycastHit hit = new RaycastHit ();
	private Ray ray  = new Ray();

	/// <summary>
	/// Page index of the level strip, 0 to 4; totalpages caps it so the next arrow disappears at
	/// page 4.
	/// </summary>
	private int clickCount;
	private int totalpages = 5;

	private float[] num = new float [4];
	private int [] numbers = new int []{1000,2000,3000,4000,5000,6000,7000,8000,9000,10000,12000,15000,20000};
	
	/// <summary>
	/// Static, so it is shared across scenes and instances.
	/// </summary>
	public static int currentlevel = 1;
	
	private void xfun(float buttonwidth, float buttonheight)
	{ 
		xval = buttonwidth/buttonheight;
	} 
	
	private void xdashfun(float buttonwidth , float pageres , float minscreen)
	{
		xdashval = (buttonwidth *minscreen) / pageres ;
	}
	private void ydashfun(float minscreen , float xdashval)
	{
		// Divides by xdashval, so a zero button width or minscreen gives infinity here.
		ydashval = minscreen/xdashval;
	}
	
	private void zfun()
	{
		zval = xval * ydashval;
	}
	/// <summary>
	/// Runs the helpers in the order their fields depend on: xdashval before ydashval, both before
	/// zval. Worked through, ydashval equals pageres over buttonwidth and zval equals pageres over
	/// buttonheight, so minscreen cancels; for a 256x128 button with pageres 1280, ydashval is 5
	/// and zval is 10.
	/// </summary>
	private void buttoncalculations (float buttonwidth , float buttonheight , float pageres , float minscreen)
	{
		xfun ( buttonwidth , buttonheight );
		xdashfun (buttonwidth , pageres , minscreen);
		ydashfun (minscreen , xdashval);
		zfun ();
	}
	void Start () 
	{
		// Each texture is sized from guiControl's ydashval and zval right after its own
		// buttoncalculations call, so that call must come first. Width is Screen.width over
		// ydashval and height Screen.width over zval, both scaled from screen width alone.
		Stitle = GameObject.Find("selectTitle").guiTexture;
			guiControl.buttoncalculations (Stitle.gameObject.guiTexture.pixelInset.width , Stitle.gameObject.guiTexture.pixelInset.height,1280,480);
			Stitle.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
			Homebtn = GameObject.Find("Home").guiTexture;
			guiControl.buttoncalculations (Homebtn.gameObject.guiTexture.pixelInset.width , Homebtn.gameObject.guiTexture.pixelInset.height,1280,480);
			Homebtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
			
			
			shadow1 = GameObject.Find("shadow").guiTexture;
			guiControl.buttoncalculations (shadow1.gameObject.guiTexture.pixelInset.width , shadow1.gameObject.guiTexture.pixelInset.height,1280,480);
			shadow1.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
			
			moregamebtn = GameObject.Find("Mgames").guiTexture;
			guiControl.buttoncalculations (moregamebtn.gameObject.guiTexture.pixelInset.width , moregamebtn.gameObject.guiTexture.pixelInset.height,1280,480);
			moregamebtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		// The shadow fades instantly to 40% alpha after half a second; Home and More Games slide
		// to their x targets over half a second after a one-second delay.
		iTween.FadeTo(shadow1.gameObject, iTween.Hash("alpha" , 0.4, "time" , 0 , "delay" , 0.5));
		iTween.MoveTo(Homebtn.gameObject, iTween.Hash("x" , Homebtnpos.x, "time" , 0.5, "delay" , 1));
		
		iTween.MoveTo(moregamebtn.gameObject, iTween.Hash("x" , moregamebtnpos.x, "time" , 0.5, "delay" , 1));

		// One locked texture shared by levels 2 to 10 and one unlocked texture per level, loaded
		// by name from Resources.
		before = Resources.Load("lock") as Texture2D;
		after1 = Resources.Load("unlock1") as Texture2D;
		after2 = Resources.Load("unlock2") as Texture2D;
		after3 = Resources.Load("unlock3") as Texture2D;
		after4 = Resources.Load("unlock4") as Texture2D;
		after5 = Resources.Load("unlock5") as Texture2D;
		after6 = Resources.Load("unlock6") as Texture2D;
		after7 = Resources.Load("unlock7") as Texture2D;
		after8 = Resources.Load("unlock8") as Texture2D;
		after9 = Resources.Load("unlock9") as Texture2D;
		after10 = Resources.Load("unlock10") as Texture2D;

		// Level1 always shows unlocked; every other quad starts locked and checklocks repaints it,
		// so checklocks must run after these assignments.
		level1= GameObject.Find("Level1");
		level1.transform.renderer.material.mainTexture =after1;
		
		level2= GameObject.Find("Level2");
		level2.transform.renderer.material.mainTexture =before;
		
		level3= GameObject.Find("Level3");
		level3.transform.renderer.material.mainTexture =before;
		
		level4= GameObject.Find("Level4");
		level4.transform.renderer.material.mainTexture =before;
		
		level5= GameObject.Find("Level5");
		level5.transform.renderer.material.mainTexture =before;
		
		level6= GameObject.Find("Level6");
		level6.transform.renderer.material.mainTexture =before;

		level7= GameObject.Find("Level7");
		level7.transform.renderer.material.mainTexture =before;
		
		level8= GameObject.Find("Level8");
		level8.transform.renderer.material.mainTexture =before;
		
		level9= GameObject.Find("Level9");
		level9.transform.renderer.material.mainTexture =before;
		
		level10= GameObject.Find("Level10");
		level10.transform.renderer.material.mainTexture =before;

		// Parent strip moved by the page arrows; OnGUI reads its x and tweens it.
		levels = GameObject.Find ("Levels");

		checklocks ();
			// Clears the static save-point flags each time this screen starts.
			savepoints.noSavePoints = false;
		savepoints.savepoint2 = false;
		savepoints.savepoint1 = false;
	}
	// Update is called once per frame
	void Update () 
	{

		// Both checks run on every frame the left button is held, not only on the frame it goes
		// down.
		if (Input.GetMouseButton (0)) 
		{
			MovementControl (Input.mousePosition);
		}
		
		if (Input.GetMouseButton (0)) 
		{
			loadonclick (Input.mousePosition);
		}
	}
	void loadGame(string levelName) 
	{
	}
	
	/// <summary>
	/// Casts a ray from the main camera through the mouse and starts the level whose quad was hit.
	/// Level1 needs no unlock and goes to the ballselction scene; Level N from 2 to 9 needs the
	/// saved LevelsUnlocked count to be at least N and loads the Loading scene; Level10 loads scene
	/// index 2. Each branch sets Levelcom.Levelinc to N.
	/// </summary>
	void MovementControl(Vector2 position) 
	{
		// Convert the location touched to a world position
		ray=Camera.main.ScreenPointToRay(Input.mousePosition);
		if( Physics.Raycast(ray, out hit))
		{ 
			if (hit.transform.name == "Level1" )
			{	
				Levelcom.Levelinc =1;
				Application.LoadLevel("ballselction");
				print ("jordan selct level");
			}
			
			if (hit.transform.name == "Level2" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2) 
			{
				Levelcom.Levelinc =2;
				Application.LoadLevel("Loading");
			}
			
			// With LevelsUnlocked at 3, a hit on Level3 passes this check, while Level4 fails its
			// check against 4 and nothing loads.
			if (hit.transform.name == "Level3" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3) 
			{
				Application.LoadLevel("Loading");
				
				Levelcom.Levelinc=3;
				
			}
			if (hit.transform.name == "Level4" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4) 
			{
				Application.LoadLevel("Loading");
				Levelcom.Levelinc=4;
			}
			if (hit.transform.name == "Level5" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5) 
			{
				Application.LoadLevel("Loading");
				Levelcom.Levelinc=5;
			}
			if (hit.transform.name == "Level6" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6) 
			{
				Application.LoadLevel("Loading");
				Levelcom.Levelinc=6;	
				
			}
			if (hit.transform.name == "Level7" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7) 
			{
				Application.LoadLevel("Loading");
				Levelcom.Levelinc=7;
				
			}
			if (hit.transform.name == "Level8" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8) 
			{
				Application.LoadLevel("Loading");
				Levelcom.Levelinc=8;
			}
			if (hit.transform.name == "Level9" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9) 
			{
				Application.LoadLevel("Loading");
				Levelcom.Levelinc=9;
			}
			if (hit.transform.name == "Level10" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10) 
			{
				Application.LoadLevel (2);
				Levelcom.Levelinc=10;
			}
		}
	}
	
	/// <summary>
	/// Swaps each quad from 2 to 10 to its unlock texture once the saved LevelsUnlocked count
	/// reaches that level. The checks are independent, so with a count of 4 levels 2 to 4 change
	/// and 5 to 10 keep the lock; a missing key reads as 0 and leaves all of them locked.
	/// </summary>
	private void checklocks()
	{
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=2) 
		{
			print ("LevelsUnlocked");
			level2.transform.renderer.material.mainTexture =after2;
		}
		
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=3) 
		{
			level3.transform.renderer.material.mainTexture =after3;
		}
		
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=4) 
		{
			level4.transform.renderer.material.mainTexture =after4;
		}
		
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=5) 
		{
			level5.transform.renderer.material.mainTexture =after5;
		}
		
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=6) 
		{
			level6.transform.renderer.material.mainTexture =after6;
		}
		
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=7) 
		{
			level7.transform.renderer.material.mainTexture =after7;
		}
		
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=8) 
		{
			level8.transform.renderer.material.mainTexture =after8;
		}
		
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=9) 
		{
			level9.transform.renderer.material.mainTexture =after9;
		}
		
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=10) 
		{
			level10.transform.renderer.material.mainTexture =after10;
		}
	}
	
	public string selectedCar;
	public Color selectedOverColor;
	void OnGUI()
	{
		// The next arrow is drawn only while clickCount is below 4. A press from page 0 raises
		// clickCount to 1 and tweens the strip to levelPos2 (x -35.82) in 0.2 seconds; if the
		// strip sits exactly at x 0, clickCount is forced to 1 whatever its value.
		if (clickCount < totalpages-1 && GUI.Button (new Rect (Screen.width / 1.15f, Screen.height / 1.45f, Screen.width / 15, Screen.width / 15), string.Empty, next))
		{
			// The arrow hides on the last page (4), so clickCount never passes the last strip position.
			if (clickCount < totalpages)
			{
				clickCount++;
			}
			if (levels.transform.position.x == 0)
				clickCount = 1;
			if (clickCount == 0) {
				iTween.MoveTo (levels.gameObject, iTween.Hash ("x", levelPos1.x, "y", levelPos1.y, "z", levelPos1.z, "time", 0.2));
			}
			if (clickCount == 1) {
				iTween.MoveTo (levels.gameObject, iTween.Hash ("x", levelPos2.x, "y", levelPos2.y, "z", levelPos2.z, "time", 0.2));
			}
			if (clickCount == 2) {
				iTween.MoveTo (levels.gameObject, iTween.Hash ("x", levelPos3.x, "y", levelPos3.y, "z", levelPos3.z, "time", 0.2));
			}
			if (clickCount == 3) {
				iTween.MoveTo (levels.gameObject, iTween.Hash ("x", levelPos4.x, "y", levelPos4.y, "z", levelPos4.z, "time", 0.2));
			}
			if (clickCount == 4) {
				iTween.MoveTo (levels.gameObject, iTween.Hash ("x", levelPos5.x, "y", levelPos5.y, "z", levelPos5.z, "time", 0.2));
			}
		}
		// The previous arrow shows once clickCount is above 0 and ignores presses while the strip
		// is exactly at x = 0. Each press steps back one page.
		if (clickCount > 0 &&	GUI.Button (new Rect (Screen.width / 13.8f, Screen.height / 1.45f, Screen.width / 15, Screen.width / 15), string.Empty, prev)) 
		
		{
			// From clickCount 2, a press drops it to 1 and tweens back to levelPos2; each matched
			// branch returns after starting its tween.
			if(levels.transform.position.x != 0)
			{
			clickCount --;
			if(clickCount==0)
			{
				iTween.MoveTo(levels.gameObject, iTween.Hash("x" , levelPos1.x , "y" , levelPos1.y , "z" , levelPos1.z , "time" , 0.2 ));
				return;
			}
			if(clickCount==1)
			{
				
				iTween.MoveTo(levels.gameObject, iTween.Hash("x" , levelPos2.x , "y" , levelPos2.y , "z" , levelPos2.z , "time" , 0.2 ));
				return;
			}
			if(clickCount==2)
			{	
				iTween.MoveTo(levels.gameObject, iTween.Hash("x" , levelPos3.x , "y" , levelPos3.y , "z" , levelPos3.z , "time" , 0.2 ));
				return;
			}
			if(clickCount==3)
			{
				
				iTween.MoveTo(levels.gameObject, iTween.Hash("x" , levelPos4.x , "y" , levelPos4.y , "z" , levelPos4.z , "time" , 0.2 ));
				return;
			}
			if(clickCount==4)
			{	
				iTween.MoveTo(levels.gameObject, iTween.Hash("x" , levelPos5.x , "y" , levelPos5.y , "z" , levelPos5.z , "time" , 0.2 ));
			}
		}
		}
			
	}
	
	/// <summary>
	/// Loads the Menu scene when the mouse position lies inside the Home texture's screen
	/// rectangle.
	/// </summary>
	void loadonclick(Vector2 position)
	{
		
		if (Homebtn.GetScreenRect ().Contains (position)  ) 
		{
			Application.LoadLevel ("Menu");
		}
	}
	
}
