/*
 * Handles pointer input and tweening for a Unity truck and level selection screen. MovementControl
 * tests a screen position against the home button and the level selection area. Swipe turns mouse
 * drags into direction flags, allowing one move per press. LevelMove animates the level tiles into
 * their slots. Picking an unlocked level stores its number in Levelcom.Levelinc and loads the
 * "Loading" scene. The home button fades and then, after a delay, ButtonsClick loads "Menupage";
 * buttoncalculations chains four helpers that store sizing ratios in fields.
 */
using System;
using UnityEngine;

public partial class TruckSelectionGUI : MonoBehaviour {

	/// <summary>
	/// Both rectangle tests are separate ifs, so a position inside both the home button and the
	/// level area runs both branches.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		if(Homebtn.GetScreenRect().Contains(position))
		{
			homeBtn_Bool = true;
			
			iTween.FadeTo(Homebtn.gameObject, iTween.Hash("alpha"  , 0.3f, "time"  , 0.1f, "delay"  , 0.1f));
			// The fade finishes after 0.1 s delay plus 0.1 s time, so the 0.3 s Invoke leaves room
			// for the fade before ButtonsClick changes scene.
			Invoke("ButtonsClick", 0.3f);
			
		}

		if(LevelSelectionObj.GetScreenRect().Contains(position))
	 	{
	 			// A tile counts as chosen only when its x equals 0.392f exactly; a tile still
	 			// partway through a tween does not match. Level 1 needs no unlock, and every later
	 			// level n needs LevelsUnlocked >= n.
	 			if (Level_1.transform.position.x == 0.392f)
	 			{
							print("Level 1 Selected");
							
							
							Levelcom.Levelinc = 1;
							Application.LoadLevel("Loading");
                    }

           		 	 // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved value only
           		 	 // level 1 can load. With LevelsUnlocked = 3, levels 1 to 3 load, and a level
           		 	 // 4 tile at 0.392 is ignored.
           		 	 if (Level_2.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
                    {
                            print("Level 2 Selected");
							
							
							// None of these blocks is else-if, so all seventeen are tested; if two
							// tiles matched, Levelinc keeps the later number.
							Levelcom.Levelinc = 2;
							Application.LoadLevel("Loading");
                    }

                    if (Level_3.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
                    {
							Levelcom.Levelinc = 3;
							Application.LoadLevel("Loading");
                    }

                    if (Level_4.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
                    {
							Levelcom.Levelinc = 4;
							Application.LoadLevel("Loading");
                    }

                 if (Level_5.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
                    {
							Levelcom.Levelinc = 5;
							Application.LoadLevel("Loading");
                    }

                     if (Level_6.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
                    {
							Levelcom.Levelinc = 6;
							Application.LoadLevel("Loading");
                    }

                    if (Level_7.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
                    {
							Levelcom.Levelinc = 7;
							Application.LoadLevel("Loading");
                    }

                       if (Level_8.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
                    {
							Levelcom.Levelinc = 8;
							Application.LoadLevel("Loading");
                    }

                   if (Level_9.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
                    {
							Levelcom.Levelinc = 9;
							Application.LoadLevel("Loading");
                    }

                  if (Level_10.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
                    {
							Levelcom.Levelinc = 10;
							Application.LoadLevel("Loading");
                    }

                    if (Level_11.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 11)
                    {
							Levelcom.Levelinc = 11;
							Application.LoadLevel("Loading");
                    }

                    if (Level_12.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 12)
                    {
							Levelcom.Levelinc = 12;
							Application.LoadLevel("Loading");
                    }

                      if (Level_13.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 13)
                    {
							Levelcom.Levelinc = 13;
							Application.LoadLevel("Loading");
                    }

                     if (Level_14.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 14)
                    {
							Levelcom.Levelinc = 14;
							Application.LoadLevel("Loading");
                    }

                    if (Level_15.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 15)
                    {
							Levelcom.Levelinc = 15;
							Application.LoadLevel("Loading");
                    }

                     if (Level_16.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 16)
                    {
							Levelcom.Levelinc = 16;
							Application.LoadLevel("Loading");
                    }

                  if (Level_17.transform.position.x == 0.392f && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 17)
                    {
							Levelcom.Levelinc = 17;
							Application.LoadLevel("Loading");
                    }
			
  	 	} // Level if
	}
	
		/// <summary>
		/// Runs only through the delayed Invoke. The alpha is set back to 1 before leaving;
		/// homeBtn_Bool is not cleared here.
		/// </summary>
		void ButtonsClick()
	{

		if(homeBtn_Bool)
		{
			
			
				print ("llllllllll");
				iTween.FadeTo(Homebtn.gameObject, iTween.Hash("alpha"  , 1f, "time"  , 0.1f, "delay"  , 0.1f));
				Application.LoadLevel("Menupage");
				
		}
		
	}

	void xfun(float buttonwidth, float buttonheight)
	{
			// Width over height, e.g. 200 / 100 gives 2; a zero height yields a float infinity
			// rather than an exception.
			xval=(buttonwidth/buttonheight);			
	}

	void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
			// Scales width by minscreen / pageres, e.g. 200 * 500 / 1000 gives 100.
			xdashval=(buttonwidth * minscreen)/pageres;
	}

	void ydashfun(float minscreen, float xdashval)
	{
			// Equals pageres / buttonwidth once xdashval is set, e.g. 500 / 100 gives 5.
			ydashval=(minscreen/xdashval);
	}

	void zfun()
	{
			// Combined, zval reduces to pageres / buttonheight, e.g. 2 * 5 gives 10.
			zval = (xval * ydashval);
	}

	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
			// Order matters: ydashfun reads the xdashval written by xdashfun, and zfun reads the
			// results of both earlier calls.
			xfun(buttonwidth,buttonheight);
			xdashfun(buttonwidth,pageres,minscreen);
			ydashfun(minscreen,xdashval);
			zfun();
	}
	
	
	//---------------Fire Truck Selection Starting-------------
	
	public void Swipe() 
	{
		// True on every frame the button is held, so this block runs repeatedly during a drag.
		if(Input.GetMouseButton(0))
		{
			firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			start = true;
			// count is 0 only on the first held frame, so PreviousPressPos anchors at where the
			// press began. Later frames compare against that anchor.
			if(count==0)
			{
				PreviousPressPos=firstPressPos;
				count=1;
			}
			// A 10 pixel threshold: pressing at x = 300 and dragging to 289 passes, since 289 <=
			// 290. Note that a leftward drag sets the Right move flags.
			if(firstPressPos.x <= PreviousPressPos.x-10) 
			{
				Debug.Log ("++");
				IsSwipingLeft=true;
				IsSwipingRight=false;
				// count1 lets only one move fire per press; the swiping flags still update each
				// frame until release.
				if(count1==0)
				{
				if(IsFireTruckSelection)
				{
					IsSelTruckMoveRight=true;
					count1=1;
				}
				if(IsLevelSelection)
				{
					print("Entered to Level Selection Right");
					IsSelLevelMoveRight = true;
					// Level selection acts at once through LevelSelMove, while truck selection
					// here only raises a flag.
					LevelSelMove();
					count1=1;
				}
				}
			}
			
			if(firstPressPos.x >= PreviousPressPos.x+10)
			{
				Debug.Log ("--");
				IsSwipingRight=true;
				IsSwipingLeft=false;
				if(count1==0)
				{
				if(IsFireTruckSelection)
				{
					IsSelTruckMoveLeft=true;
					count1=1;
				}
				if(IsLevelSelection)
				{
					print("Entered to Level Selection Left");
					IsSelLevelMoveLeft = true;
					LevelSelMove();
					count1=1;
				}
				}
			}
		}
		
		// Release clears both counters so the next press re-anchors and may fire again.
		if(Input.GetMouseButtonUp(0))
		{
			count=0;
			count1=0;
			IsSwipingRight=false;
			IsSwipingLeft=false;
			// firstPressPos is rewritten on every held frame, so currentSwipe spans from the last
			// held position to the release point, not the whole drag.
			secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			currentSwipe.Normalize();
		}
	}
	
	//---------------Fire Truck Selection Ending-------------
	
	
	//---------------Level Selection Starting-------------

	void LevelMove()
	{
		// Level_1 shrinks to zero in x and y with a spring over 0.3 s. At the same time it moves
		// to Pos1_Level over 1.5 s and fades to full alpha, all after 0.5 s.
		iTween.ScaleTo(Level_1.gameObject, iTween.Hash("x"  , 0, "y"  , 0,"z"  , 1,"time"  , 0.3, "delay"  , 0.5, "easetype" , "spring"));
		iTween.MoveTo(Level_1.gameObject, iTween.Hash("x"  , Pos1_Level.x, "y"  , Pos1_Level.y,"z"  , Pos1_Level.z,"time"  , 1.5, "delay"  , 0.5));
		iTween.FadeTo(Level_1.gameObject, iTween.Hash("alpha"  , 1,"time"  , 1, "delay"  , 0.5));
		
		
		// The other tiles get only a y target, leaving x and z as they are; the staggered 0.75 to
		// 0.9 s times make each group of tiles settle one after another.
		iTween.MoveTo(Level_2.gameObject, iTween.Hash("y"  , Pos2_Level.y,"time"  , 0.75f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_3.gameObject, iTween.Hash("y"  , Pos3_Level.y,"time"  , 0.8f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_4.gameObject, iTween.Hash("y"  , Pos4_Level.y,"time"  , 0.85f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_5.gameObject, iTween.Hash("y"  , Pos5_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		
		iTween.MoveTo(Level_6.gameObject, iTween.Hash("y"  , Pos6_Level.y,"time"  , 0.75f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_7.gameObject, iTween.Hash("y"  , Pos7_Level.y,"time"  , 0.8f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_8.gameObject, iTween.Hash("y"  , Pos8_Level.y,"time"  , 0.85f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_9.gameObject, iTween.Hash("y"  , Pos9_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		
		iTween.MoveTo(Level_10.gameObject, iTween.Hash("y"  , Pos10_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_11.gameObject, iTween.Hash("y"  , Pos11_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_12.gameObject, iTween.Hash("y"  , Pos12_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_13.gameObject, iTween.Hash("y"  , Pos13_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		
		iTween.MoveTo(Level_14.gameObject, iTween.Hash("y"  , Pos14_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_15.gameObject, iTween.Hash("y"  , Pos15_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_16.gameObject, iTween.Hash("y"  , Pos16_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		iTween.MoveTo(Level_17.gameObject, iTween.Hash("y"  , Pos17_Level.y,"time"  , 0.9f, "delay"  , 0, "easetype" , "spring"));
		
		
		
		
		
	}
}
