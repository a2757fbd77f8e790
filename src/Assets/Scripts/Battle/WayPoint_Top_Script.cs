/*
 * Builds a staggered grid of tile positions and creates the stage's path tiles when the object
 * starts. Start runs Map_Coordinate to fill Map_Tile_Num, then Tile_Create to fill Move_Tile_Num
 * with Tile_Prefab copies, then Move_Tile_Create, so both arrays are filled before that third call
 * runs.
 */
using UnityEngine;

public partial class WayPoint_Top_Script : MonoBehaviour {

	/**
	 * Variables declared.
	 */
	[HideInInspector] public GameObject[] Move_Tile_Num;
	public _Stage Enum_Stage;
	public GameObject Tile_Prefab;
	public GameObject Player_Obj;
	public GameObject[] Enemy_Obj;
	/// <summary>
	/// Holds exactly the 162 positions that Map_Coordinate writes.
	/// </summary>
	[HideInInspector] public Vector3[] Map_Tile_Num = new Vector3[162];

	void Start () {
		Map_Coordinate();
		Tile_Create();
		Move_Tile_Create();
    }
	
	void Update () {
			
	}

	/**
	 * Coordinate of map tile.
	 */
	void Map_Coordinate () {
		float x = -5.5f;
		float y = 3.0f;

		int Cell_Num = 0;
		int Row_Shift = -1;

		int Row_Width = 12;

		// Row widths alternate 12, 13, 12, and so on over 13 rows, giving 7×12 + 6×13 = 162 cells,
		// the size of Map_Tile_Num.
		for (int i = 0; i < 13; i++) {
			for (int j = 0; j < Row_Width; j++) {
				Map_Tile_Num [Cell_Num] = new Vector3(x, y, -0.2f);
				x++;
				Cell_Num++;
			}

			// Odd rows start at x = -6.0 and even rows at -5.5, a half-unit stagger, while y falls
			// 0.5 per row from 3.0 to -3.0.
			x = -5.75f + 0.25f*Row_Shift;
			Row_Shift *= -1;
			Row_Width += Row_Shift;

			y -= 0.5f;
		}
	}

	/**
	 * The tile is created.
	 */
	void Tile_Create () {
		int move_01 = 0;
		int move_02 = 0;

		// A stage matching no branch leaves both counts at zero, which gives an empty
		// Move_Tile_Num.
		if (Enum_Stage == _Stage.NoTAG) {
			move_01 = 20;
		}else
		if (Enum_Stage == _Stage.Stage_1) {
			move_01 = 28;
			move_02 = 9;
		}else
		if (Enum_Stage == _Stage.Stage_2) {
			move_01 = 18;
			move_02 = 8;
		}else
		if (Enum_Stage == _Stage.Stage_3) {
			move_01 = 21;
			move_02 = 9;
		}else
		if (Enum_Stage == _Stage.Stage_4) {
			move_01 = 21;
			move_02 = 13;
		}else
		if (Enum_Stage == _Stage.Stage_5) {
			move_01 = 23;
			move_02 = 9;
		}else
		if (Enum_Stage == _Stage.Stage_6) {
			move_01 = 46;
			move_02 = 0;
		}else
		if (Enum_Stage == _Stage.Stage_7) {
			move_01 = 20;
			move_02 = 30;
		}else
		if (Enum_Stage == _Stage.Stage_8) {
			move_01 = 19;
			move_02 = 34;
		}else
		if (Enum_Stage == _Stage.Stage_9) {
			move_01 = 0;
			move_02 = 44;
		}else
		if (Enum_Stage == _Stage.Stage_10) {
			move_01 = 30;
			move_02 = 20;
		}else
		if (Enum_Stage == _Stage.Stage_11) {
			move_01 = 20;
			move_02 = 25;
		}else
		if (Enum_Stage == _Stage.Stage_12) {
			move_01 = 21;
			move_02 = 9;
		}else
		if (Enum_Stage == _Stage.Stage_13) {
			move_01 = 24;
			move_02 = 14;
		}else
		if (Enum_Stage == _Stage.Stage_14) {
			move_01 = 19;
			move_02 = 19;
		}else
		if (Enum_Stage == _Stage.Stage_15) {
			move_01 = 19;
			move_02 = 11;
		}else
		if (Enum_Stage == _Stage.Stage_16) {
			move_01 = 22;
			move_02 = 22;
		}else
		if (Enum_Stage == _Stage.Stage_17) {
			move_01 = 47;
			move_02 = 25;
		}else
		if (Enum_Stage == _Stage.Stage_18) {
			move_01 = 32;
			move_02 = 47;
		}else
		if (Enum_Stage == _Stage.Stage_19) {
			move_01 = 16;
			move_02 = 18;
		}else
		if (Enum_Stage == _Stage.Stage_20) {
			move_01 = 16;
			move_02 = 18;
		}else
		if (Enum_Stage == _Stage.Stage_21) {
			move_01 = 16;
			move_02 = 16;
		}
		
		
		// The first move_01 slots hold "Our_ObjPath_" tiles and the next move_02 slots hold
		// "Ene_ObjPath_" tiles.
		Move_Tile_Num = new GameObject[(move_01 + move_02)];
		
		
		for (int count_01 = 0; count_01 < move_01; count_01++) {
			GameObject _Object;
			_Object = (GameObject)Instantiate (Tile_Prefab);
			_Object.name = "Our_ObjPath_" + count_01;
			_Object.transform.SetParent (this.transform);
			
			Move_Tile_Num [count_01] = _Object;
		}
		
		
		if (move_02 != 0) {
			for (int count_02 = move_01; count_02 < (move_01 + move_02); count_02++) {
				GameObject _Object;
				_Object = (GameObject)Instantiate (Tile_Prefab);
				// The index continues from move_01, so for Stage_1 the names run from
				// Ene_ObjPath_28 to Ene_ObjPath_36.
				_Object.name = "Ene_ObjPath_" + count_02;
				_Object.transform.SetParent (this.transform);
				
				Move_Tile_Num [count_02] = _Object;
			}
		}
	}

}
