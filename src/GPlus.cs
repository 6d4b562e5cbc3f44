/*
 * Wraps one Google +1 button on Android. Create builds it from a store URL plus the game's package
 * name, places it at the middle right and leaves it hidden. Show and Hide toggle it and record its
 * visibility, so resuming from pause refreshes only a shown button.
 */
using UnityEngine;

public class GPlus : MonoBehaviour
{
	
	AN_PlusButton PlusButton;
	
	private static GPlus _instance;
	private static bool isHidden = true;
	
	private string PlusUrl = "https://market.android.com/details?id=";
	
	/// <summary>
	/// Finds the first GPlus in the scene on first use and caches it; stays null if none exists.
	/// </summary>
	public static GPlus Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType(typeof(GPlus)) as GPlus;
			}
			
			return _instance;
		}
	}
	
	public void Create () 
	{
		//Share with friends.
		
		PlusUrl += AdIDs.GamePackageName;
		
		Debug.LogWarning ("Gplus URL :: " + PlusUrl);
		
		PlusButton = new AN_PlusButton(PlusUrl, 
		                               AN_PlusBtnSize.SIZE_STANDARD,
		                               AN_PlusBtnAnnotation.ANNOTATION_BUBBLE
		                               );
		
		PlusButton.SetGravity(TextAnchor.MiddleRight);
		SetPosition(0, 0);
		
		Hide();
		
	}
	
	public void Hide () {
		isHidden = true;
		if(PlusButton != null) PlusButton.Hide();
	}
	
	public void Show () {
		isHidden = false;
		if(PlusButton != null) PlusButton.Show();
		
	}
	
	/// <summary>
	/// Acts only on resume (IsPaused false), and only when the button exists and was last shown.
	/// </summary>
	private void OnApplicationPause(bool IsPaused) {
		
		if(!IsPaused && PlusButton != null) 
		{
			if(!isHidden)
			{
				PlusButton.Refresh();
				print("+1 buttons refreshed");
			}
		}
	}
	
	public void SetPosition (int x, int y) {
		
		if(PlusButton != null) 
		{
			PlusButton.SetPosition(x, y);
		}
	}
}
