/*
 * Runs the main menu scene. Awake snaps the title and buttons to a hidden start state and asks the
 * ad manager for its menu ad. Start clears BallUserControl's camera flags and animates the menu
 * into place with iTween. Update raycasts each click against the button colliders. A hit sets one
 * private flag, dims that button and schedules ButtonsClick 0.3 seconds later, which reads the
 * flags to load the chosen scene or open the more-games view.
 */
using UnityEngine;
using Prime31;

public class MenuPage : MonoBehaviour
{

    public GameObject title_Bg;
    public GameObject play_Btn, setting_Btn, moregames_btn,store_Btn,achiv_Btn,leader_Btn;

    /// <summary>
    /// Pending-click flags: Update sets one when its button is hit and ButtonsClick clears it
    /// before acting, so the delayed call knows which button was pressed.
    /// </summary>
    bool playBool = false,
    settingBool = false,
    storeBool = false,
    moreGamesBool = false,
    achivBool = false,
    leaderBool = false;
    public static bool RIGHT_JOYSTICK, BONNUSLVL_PLAYING;

    /// <summary>
    /// Counts how often a menu has started; being static, it keeps its value across scene loads for
    /// the rest of the run.
    /// </summary>
    public static int showedtimes = 0;

    void Awake()
    {
        // Near-zero times make these tweens act as instant placements: the title goes to alpha 0,
        // the bottom row is parked at y -5 and the top pair at y 6, so Start can slide them in.
        iTween.FadeTo(title_Bg.gameObject, iTween.Hash("alpha", 0, "time", 0.001f));
        iTween.MoveTo(play_Btn.gameObject, iTween.Hash("y", -5, "time", 0.001f));
        iTween.MoveTo(setting_Btn.gameObject, iTween.Hash("y", -5, "time", 0.001f));
        iTween.MoveTo(moregames_btn.gameObject, iTween.Hash("y", -5, "time", 0.001f));
        iTween.MoveTo(store_Btn.gameObject, iTween.Hash("y", -5, "time", 0.001f));
        iTween.MoveTo(achiv_Btn.gameObject, iTween.Hash("y", 6, "time", 0.001f));
        iTween.MoveTo(leader_Btn.gameObject, iTween.Hash("y", 6, "time", 0.001f));


        // Requests the menu ad as the scene wakes, before any button animation begins.
        IntegerAdsManager.Instance.ShowAd(GameState.MENU);
    }   // Awake() ENDs........


    void Start()
    {
        showedtimes++;

        // Clears the camera-view flags held statically on BallUserControl, so none stays set from
        // an earlier scene.
        BallUserControl.viewcam1 = false;
        BallUserControl.viewcam2 = false;
        BallUserControl.viewcam3 = false;
        BallUserControl.viewcam4 = false;
        BallUserControl.viewcam5 = false;
        BallUserControl.viewcam6 = false;
        BallUserControl.viewcam7 = false;
        BallUserControl.viewcam8 = false;
        BallUserControl.camview1 = false;

        // Delays set the entrance order: the title fades in from 0.1 s, Play rises from 1 s, then
        // Settings, More Games and Store at 1.2, 1.35 and 1.45 s, each over 0.5 s, so Store
        // settles at 1.45 + 0.5 = 1.95 s.
        iTween.FadeTo(title_Bg.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.1f));

        iTween.MoveTo(play_Btn.gameObject, iTween.Hash("y", -1.15f, "time", 1f, "delay", 1f));
        iTween.MoveTo(setting_Btn.gameObject, iTween.Hash("y", -2.53f, "time", 0.5f, "delay", 1.2f));
        iTween.MoveTo(moregames_btn.gameObject, iTween.Hash("y", -2.53f, "time", 0.5f, "delay", 1.35f));
        iTween.MoveTo(store_Btn.gameObject, iTween.Hash("y", -2.53f, "time", 0.5f, "delay", 1.45f));
        iTween.MoveTo(achiv_Btn.gameObject, iTween.Hash("y", 4, "time", 0.5f, "delay", 1.35f));
        iTween.MoveTo(leader_Btn.gameObject, iTween.Hash("y", 4, "time", 0.5f, "delay", 1.45f));
    }   // Start() ENDs........


    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // The ray is cast from the click point, and the first collider it meets is matched by
            // its object name.
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                // While the more-games view is open, clicks that hit a collider are ignored, so
                // the buttons underneath can't fire.
                if (IntegerAdsManager.Instance.IsMoreGamesShowing)
                    return;

                if (hit.transform.name == "PlayBtn")
                {
                    // Each hit dims its button to half alpha and defers the action 0.3 s through
                    // Invoke, letting the press feedback show before anything changes.
                    playBool = true;
                    iTween.FadeTo(play_Btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }

                if (hit.transform.name == "SettingsBtn")
                {
                    settingBool = true;
                    iTween.FadeTo(setting_Btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }

                if (hit.transform.name == "StoreBtn")
                {
                    storeBool = true;
                    iTween.FadeTo(store_Btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }

                if (hit.transform.name == "MoreGames")
                {
                    moreGamesBool = true;
                    iTween.FadeTo(moregames_btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }
                print("btn name...");
            }   // Raycast.......
        }   // if (Input.GetMouseButtonDown(0))......

    }   // Update() ENDs........

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the deferred calls in Update; each flag
    /// is cleared before its action so a later call doesn't repeat it.
    /// </summary>
    void ButtonsClick()
    {
        if (playBool)
        {
            playBool = false;
            iTween.FadeTo(play_Btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
            // Play opens the joystick-selection scene; scene names must match scenes in the build
            // or LoadLevel fails.
            Application.LoadLevel("selectjoystick");
        }

        if (settingBool)
        {
            settingBool = false;
            iTween.FadeTo(setting_Btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			
			Application.LoadLevel("SettingPage");
        }

        if (storeBool)
        {
            storeBool = false;
            iTween.FadeTo(store_Btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));

            Application.LoadLevel("StorePage");
        }

        if (moreGamesBool)
        {
            moreGamesBool = false;
            iTween.FadeTo(moregames_btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));

			// More Games stays in this scene and hands over to the ad manager, whose
			// IsMoreGamesShowing state then blocks clicks in Update.
			IntegerAdsManager.Instance.ShowMoreGames();
        }
    }   // ButtonsClick() ENDs........

} // Class End........
