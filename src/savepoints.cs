using UnityEngine;

/// <summary>
/// Which save point of the level the player has reached; cleared when a level starts over.
/// </summary>
public class savepoints : MonoBehaviour
{
	public static bool savepoint1, savepoint2, noSavePoints;
}
