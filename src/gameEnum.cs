/*
 * Holds the string keys other scripts pass to PlayerPrefs, such as Store's level unlock; writers
 * and readers must use the same field for values to meet.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {
	
	public static string Score = "Score111"; 
	public static string LevelsUnlocked = "LevelsUnlockedqa91111"; 
	public static string Truck2UnLocked = "bike1dat11a"; 
	public static string Truck3UnLocked = "bike2dat11a";
	public static string Truck4UnLocked = "bike3data11";
	public static string Truck5UnLocked = "bike4da11ta";
	public static string NoAds = "NoAds111";
	public static string gplusclicked = "gplus11";
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	
}
