using UnityEngine;
using System.Collections.Generic;

public partial class WayPoint_Top_Script : MonoBehaviour {

	int Move_Tile_Index;	// next tile of Move_Tile_Num to lay
	int Move_Tile_Row;		// next free row of the map

	/**
	 * The tiles are laid on the map cells.
	 * Each path gets its own rows, one empty row apart: first the player's ("Our_ObjPath_"),
	 * then the enemy's ("Ene_ObjPath_"). A path that Modify_Waypoint closes is laid as a ring,
	 * an open one as a serpentine, so consecutive tiles are always neighbour cells.
	 */
	void Move_Tile_Create () {
		int Our_Count = 0;
		// Player tiles are told apart by their "Our_" name; every other tile counts as an enemy
		// tile.
		for (int i = 0; i < Move_Tile_Num.Length; i++) {
			if (Move_Tile_Num [i].name.StartsWith ("Our_"))
				Our_Count++;
		}
		int Ene_Count = Move_Tile_Num.Length - Our_Count;

		Move_Tile_Index = 0;
		Move_Tile_Row = 0;

		if (Enum_Stage == _Stage.NoTAG || Enum_Stage == _Stage.Stage_6) {
			Move_Tile_Path (Our_Count, true);
		}else
		if (Enum_Stage == _Stage.Stage_1 || Enum_Stage == _Stage.Stage_2 || Enum_Stage == _Stage.Stage_3
			|| Enum_Stage == _Stage.Stage_12 || Enum_Stage == _Stage.Stage_15) {
			Move_Tile_Path (Our_Count, false);
			Move_Tile_Path (Ene_Count, true);
		}else
		if (Enum_Stage == _Stage.Stage_4) {
			// Modify_Waypoint closes the enemy loop at 21..32; the last tile (33) hangs off 32,
			// one cell further out (the ring ends on its left side).
			Move_Tile_Path (Our_Count, false);
			Move_Tile_Path (Ene_Count - 1, true);
			Move_Tile_Num [Move_Tile_Index].transform.position = Move_Tile_Num [Move_Tile_Index - 1].transform.position + new Vector3 (-1, 0, 0);
			Move_Tile_Index++;
		}else
		if (Enum_Stage == _Stage.Stage_8) {
			// Modify_Waypoint cuts the enemy path between tiles 35 and 36.
			// The enemy lanes lie on top, on the rows of whole x, under the points Boss 8 drops from (x -3 and 3).
			Move_Tile_Row = 9;
			Move_Tile_Path (Our_Count, false);
			Move_Tile_Row = 1;
			// Tile 36 is where Modify_Waypoint cuts the enemy path, so each part gets its own
			// serpentine.
			Move_Tile_Path (36 - Our_Count, false);
			Move_Tile_Path (Ene_Count - (36 - Our_Count), false);
		}else
		if (Enum_Stage == _Stage.Stage_13) {
			// the enemy lane lies on top, under the point Boss 13 drops from (x -1.5)
			Move_Tile_Row = 4;
			Move_Tile_Path (Our_Count, false);
			Move_Tile_Row = 0;
			Move_Tile_Path (Ene_Count, false);
		}else
		if (Enum_Stage == _Stage.Stage_9) {
			// Two enemy loops: 0..27 and 28..43.
			Move_Tile_Path (28, true);
			Move_Tile_Path (Ene_Count - 28, true);
		}else
		if (Enum_Stage == _Stage.Stage_19 || Enum_Stage == _Stage.Stage_20 || Enum_Stage == _Stage.Stage_21) {
			Move_Tile_Path (Our_Count, true);
			// Boss 20 drops back at (-1.5, -1): its lane runs through there
			if (Enum_Stage == _Stage.Stage_20)
				Move_Tile_Row = 8;
			Move_Tile_Path (Ene_Count, false);
		}else {
			Move_Tile_Path (Our_Count, false);
			Move_Tile_Path (Ene_Count, false);
		}
	}

	/**
	 * The next Count tiles are put on their cells; a bend gets the corner nudge.
	 */
	void Move_Tile_Path (int Count, bool Loop) {
		if (Count <= 0)
			return;

		List<int> Cell = null;
		if (Loop)
			Cell = Move_Tile_Ring (Count);
		if (Cell == null) {
			Cell = Move_Tile_Line (Count);
			Loop = false;	// laid open: its ends are no neighbours
		}

		for (int k = 0; k < Count; k++) {
			// A skipped tile keeps the position it got from Instantiate.
			if (Cell [k] < 0)
				continue;	// no room left on the map

			Vector3 Position = Map_Tile_Num [Cell [k]];

			int Prev = k - 1;
			int Next = k + 1;
			if (Loop) {
				// In a ring the first and last tiles are neighbours, so the bend check wraps
				// around.
				Prev = (k + Count - 1) % Count;
				Next = (k + 1) % Count;
			}
			if (Prev >= 0 && Next < Count && Cell [Prev] >= 0 && Cell [Next] >= 0) {
				// Bend is twice the offset from the tile to its neighbours' midpoint. For example,
				// a tile at (0.5, 3) between (-0.5, 3) and (1, 2.5) gives (-0.5, -0.5), so it
				// moves (-0.05, -0.05) into the bend; a straight run is zero on one axis and is
				// not moved.
				Vector3 Bend = Map_Tile_Num [Cell [Prev]] + Map_Tile_Num [Cell [Next]] - Position - Position;
				if (Bend.x != 0 && Bend.y != 0)
					Position = Position + Move_Tile_Create_Coner ((Bend.x > 0 ? "+" : "-") + (Bend.y > 0 ? "+" : "-"));
			}

			Move_Tile_Num [Move_Tile_Index + k].transform.position = Position;
		}

		Move_Tile_Index += Count;
	}

	/**
	 * A closed ring: top lane to the right, right side down, bottom lane to the left, left side up.
	 * The sides zigzag half a cell outwards; an odd ring's bottom lane is one cell shorter.
	 * Null if it does not fit in the rows left.
	 */
	List<int> Move_Tile_Ring (int Count) {
		int Inset = Count % 2;

		for (int Height = 2 + Inset; Height <= 12; Height += 2) {
			// Top + (Height - 1) + (Top - Inset) + (Height - 1) = Count. For example, 20 tiles at
			// Height 2 give Top 9: 9 + 1 + 9 + 1.
			int Top = (Count - 2 * Height + 2 + Inset) / 2;
			if (Top < 1)
				break;

			int Row = Move_Tile_Row;
			int Left = -(Top - 1);
			// Map_Cell only accepts x where x + Row is odd, so the lane shifts half a cell when
			// needed.
			if ((Left + Row) % 2 == 0)
				Left--;
			int Right = Left + 2 * (Top - 1);

			List<int> Cell = new List<int> ();
			for (int x = Left; x <= Right; x += 2)
				Cell.Add (Map_Cell (Row, x));
			for (int i = 1; i < Height; i++)
				Cell.Add (Map_Cell (Row + i, Right + i % 2));
			for (int x = Right - Inset; x >= Left + Inset; x -= 2)
				Cell.Add (Map_Cell (Row + Height, x));
			for (int i = Height - 1; i >= 1; i--)
				Cell.Add (Map_Cell (Row + i, Left - i % 2));

			if (!Cell.Contains (-1)) {
				// Height + 2 leaves one empty row under the bottom lane.
				Move_Tile_Row += Height + 2;
				return Cell;
			}
		}
		return null;
	}

	/**
	 * An open serpentine: full-width lanes two rows apart, joined by one cell past the lane's end.
	 */
	List<int> Move_Tile_Line (int Count) {
		List<int> Cell = new List<int> ();
		int Row = Move_Tile_Row;
		int Last_Row = Row;
		int x = -Move_Tile_Lim (Row);
		int Dir = 2;

		for (int k = 0; k < Count; k++) {
			Cell.Add (Map_Cell (Row, x));
			Last_Row = Row;

			if ((Row - Move_Tile_Row) % 2 == 1) {
				// turn cell: down onto the next lane, which runs back
				Row++;
				x -= Dir / 2;
				Dir = -Dir;
			}else
			if (x + Dir <= Move_Tile_Lim (Row) && x + Dir >= -Move_Tile_Lim (Row)) {
				x += Dir;
			}else {
				Row++;
				x += Dir / 2;
			}
		}

		// One empty row is left after the last lane used.
		Move_Tile_Row = Last_Row + 2;
		return Cell;
	}

	// Last lane cell of a row, in half cells (rows of 12 and 13 cells alternate).
	int Move_Tile_Lim (int Row) {
		// Odd rows stop at 10 so that the turn cell, half a cell further along on an even row, is
		// still within 11.
		return (Row % 2 == 0) ? 11 : 10;
	}

	/**
	 * Index in Map_Tile_Num of the cell at a row (0 = top) and x in half cells (x * 2), -1 if none.
	 * See Map_Coordinate: even rows hold 12 cells (x = -5.5 .. 5.5), odd rows 13 (x = -6 .. 6).
	 */
	int Map_Cell (int Row, int x) {
		int Width = (Row % 2 == 0) ? 12 : 13;

		if (Row < 0 || Row > 12 || (x + Row) % 2 == 0 || x < -(Width - 1) || x > Width - 1)
			return -1;

		// Each pair of rows holds 25 cells. For example, Row 1, x -12 gives 0 + 12 + 0 = 12, the
		// first cell of the second row.
		return (Row / 2) * 25 + (Row % 2) * 12 + (x + Width - 1) / 2;
	}
}
