/*
 * Runs the store scene. Awake records this instance in the static obj and hides the background and
 * buttons, Start tweens them into view, and Update raycasts each click against the Home and two
 * Buy buttons. A hit sets a private flag, dims the button and schedules ButtonsClick 0.3 seconds
 * later. That method clears the flag and either returns to the menu scene or starts a Google Play
 * purchase for the matching product.
 */
using UnityEngine;
using Prime31;
public class Store : MonoBehaviour
{
    /// <summary>
    /// Points at the most recently woken Store, giving other code static access to members such as
    /// UnlockAllLevels.
    /// </summary>
    public static Store obj;
    public GameObject store_bg;
    public GameObject home_btn;
    public GameObject buy_btn1,buy_btn2;
    bool home_Bool = false,
        moreGamesBool = false, buyBtn1_Bool = false ,buyBtn2_Bool=false;

    void Awake()
    {
        obj = this;

        // Instant tweens make the background transparent, park Home above the view at y 6 and the
        // Buy buttons below at y -6, ready for Start.
        iTween.FadeTo(store_bg.gameObject, iTween.Hash("alpha", 0, "time", 0.001f));
        iTween.MoveTo(home_btn.gameObject, iTween.Hash("y", 6, "time", 0.001f));
        iTween.MoveTo(buy_btn1.gameObject, iTween.Hash("y", -6, "time", 0.001f));
        iTween.MoveTo(buy_btn2.gameObject, iTween.Hash("y", -6, "time", 0.001f));
    }   // Awake() ENDs........

    // Use this for initialization
    void Start()
    {
        // The background fades in from 0.1 s, Home drops to y 4.42 from 0.8 s, and the Buy buttons
        // rise to y -0.9 from 1 s and 1.2 s, each over 1 s, so the last settles at 2.2 s.
        iTween.FadeTo(store_bg.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 0.1f));
        iTween.MoveTo(home_btn.gameObject, iTween.Hash("y", 4.42f, "time", 1f, "delay", 0.8f));
        iTween.MoveTo(buy_btn1.gameObject, iTween.Hash("y", -0.9f, "time", 1f, "delay", 1f));
        iTween.MoveTo(buy_btn2.gameObject, iTween.Hash("y", -0.9f, "time",1f, "delay", 1.2f));
    }   // Start() ENDs........

    
    public void UnlockAllLevels()
    {
        // Stores 17 under the shared gameEnum key, so code reading that key gets the new value.
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 17);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.name == "HomeBtn")
                {
                        home_Bool = true;
                        iTween.FadeTo(home_btn.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                        Invoke("ButtonsClick", 0.3f);
                }   // if (hit.transform.name == "HomeBtn")......

                if (hit.transform.name == "BuyBtn1")
                {
                    buyBtn1_Bool = true;
                    iTween.FadeTo(buy_btn1.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }   // if (hit.transform.name == "BuyBtn1")......

                if (hit.transform.name == "BuyBtn2")
                {
                    buyBtn2_Bool = true;
                    iTween.FadeTo(buy_btn2.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.1f, "delay", 0.1f));
                    Invoke("ButtonsClick", 0.3f);
                }   // if (hit.transform.name == "BuyBtn2")......

            }   // Raycast.......
        }   // if (Input.GetMouseButtonDown(0))......

    }   // Update() ENDs........

    /// <summary>
    /// Invoked by name from Update; each flag is cleared first, so a repeated call does nothing.
    /// </summary>
    void ButtonsClick()
    {
        if (home_Bool == true)
        {
            home_Bool = false;
            iTween.FadeTo(home_btn.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));

            Application.LoadLevel("Menupage");
        }

        if (buyBtn1_Bool == true)
        {
            buyBtn1_Bool = false;
            iTween.FadeTo(buy_btn1.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			
			// Buy 1 and Buy 2 purchase the first and second entries of IntegerInApps' SKU list, so
			// that list needs at least two items.
			GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);

        }   // if (buyBtn1_Bool == true)........

        if (buyBtn2_Bool == true)
        {
            buyBtn2_Bool = false;
            iTween.FadeTo(buy_btn2.gameObject, iTween.Hash("alpha", 1f, "time", 0.1f, "delay", 0.1f));
			
				GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);

        }   // if (buyBtn2_Bool == true)........


    }   // ButtonsClick() ENDs........

    

}   // Class ENDs......
