using UnityEngine;

/// <summary>
/// The swipe level selection's fields, its Start and Update, and LevelSelMove. The levels stand in a
/// row, Pos2_Level.x - Pos1_Level.x apart; the one in the centre slot (x 0.392) is the one selected.
/// </summary>
public partial class TruckSelectionGUI : MonoBehaviour {

	public GUITexture Homebtn, LevelSelectionObj;
	public GameObject Level_1, Level_2, Level_3, Level_4, Level_5, Level_6, Level_7, Level_8, Level_9,
		Level_10, Level_11, Level_12, Level_13, Level_14, Level_15, Level_16, Level_17;
	public Vector3 Pos1_Level, Pos2_Level, Pos3_Level, Pos4_Level, Pos5_Level, Pos6_Level, Pos7_Level, Pos8_Level,
		Pos9_Level, Pos10_Level, Pos11_Level, Pos12_Level, Pos13_Level, Pos14_Level, Pos15_Level, Pos16_Level, Pos17_Level;

	Vector2 firstPressPos, PreviousPressPos, secondPressPos, currentSwipe;
	bool start, IsSwipingLeft, IsSwipingRight, homeBtn_Bool;
	int count, count1;
	bool IsFireTruckSelection, IsLevelSelection = true;
	bool IsSelTruckMoveRight, IsSelTruckMoveLeft, IsSelLevelMoveRight, IsSelLevelMoveLeft;
	float xval, xdashval, ydashval, zval;

	void Start()
	{
		buttoncalculations(Homebtn.pixelInset.width, Homebtn.pixelInset.height, 1280, 480);
		Homebtn.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);
		buttoncalculations(LevelSelectionObj.pixelInset.width, LevelSelectionObj.pixelInset.height, 1280, 480);
		LevelSelectionObj.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

		LevelMove();
	}

	void Update()
	{
		Swipe();
		if (Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
	}

	/// <summary>
	/// Moves every level one slot: to the left after IsSelLevelMoveRight, so the next level comes to
	/// the centre, to the right after IsSelLevelMoveLeft; never past level 1 or level 17. Each x is
	/// counted from the centre slot, so the centred level stands at exactly 0.392.
	/// </summary>
	void LevelSelMove()
	{
		GameObject[] levels = { Level_1, Level_2, Level_3, Level_4, Level_5, Level_6, Level_7, Level_8, Level_9,
			Level_10, Level_11, Level_12, Level_13, Level_14, Level_15, Level_16, Level_17 };
		int centre = System.Array.FindIndex(levels, level => level.transform.position.x == 0.392f);

		if (IsSelLevelMoveRight && centre < levels.Length - 1) centre++;
		if (IsSelLevelMoveLeft && centre > 0) centre--;
		IsSelLevelMoveRight = false;
		IsSelLevelMoveLeft = false;

		for (int i = 0; i < levels.Length; i++)
		{
			iTween.MoveTo(levels[i], iTween.Hash("x", 0.392f + (i - centre) * (Pos2_Level.x - Pos1_Level.x), "time", 0.3f));
		}
	}
}
