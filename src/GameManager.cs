using UnityEngine;

/// <summary>
/// Counts the coins of the level being played; the level-complete pages show both.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static int totalCoin, foundCoin;
}
