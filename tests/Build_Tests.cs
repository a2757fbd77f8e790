using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's own pieces that every scene rests on: its texts, its saved item names, its path tiles.
public class Build_Tests {

	// Every index a caller can ask has a text (ranges read from the callers; Inven ends with 23 names and details a type).
	[Theory]
	[InlineData ("Main_Etc", 0, 41)]
	[InlineData ("Inven", 0, 30 + 23 * 2 * 3)]
	[InlineData ("Achive", 0, 89)]
	[InlineData ("Character", 0, 88)]
	[InlineData ("Play_Base", 0, 10)]
	[InlineData ("Play_StageName", 0, 21)]
	[InlineData ("Play_BossName", 0, 21)]
	[InlineData ("Play_TalkBox", 0, 214)]
	public void Every_Asked_Text_Exists (string table, int from, int to) {
		// Binds Translation_<table> as a static int -> string method; a missing table or a
		// different signature throws here, before any index is asked.
		Func<int, string> text = (Func<int, string>)Delegate.CreateDelegate (typeof (Func<int, string>),
			typeof (Json_Translation_Script).GetMethod ("Translation_" + table));
		// Both ends are included: Inven asks 0..168, 169 texts. Listing the empty ones lets a
		// failure name the exact indexes.
		Assert.Empty (Enumerable.Range (from, to - from + 1).Where (i => text (i) == ""));
	}

	// Items are saved as Type / Grade names and parsed back: the other names of one value keep the saved one.
	[Fact]
	public void Common_Sword_Keeps_Its_Saved_Names () {
		// An enum value with several names prints only one of them. These asserts pin which name
		// gets saved.
		Assert.Equal ("Sword", WeaponType.Melee.ToString ());
		Assert.Equal ("Common", WeaponGrade.Normal.ToString ());
		// Parsing the saved name gives back the value it shares with Weapon, so Equal compares the
		// same number.
		Assert.Equal (WeaponType.Weapon, (WeaponType)Enum.Parse (typeof (WeaponType), WeaponType.Sword.ToString ()));
		Assert.Equal (WeaponGrade.Normal, (WeaponGrade)Enum.Parse (typeof (WeaponGrade), WeaponGrade.Common.ToString ()));
	}

	// Move_Tile_Create puts each linked pair of path tiles on neighbouring map cells.
	[Theory]
	[InlineData (0)] [InlineData (4)] [InlineData (9)] [InlineData (18)]
	public void Path_Tiles_Are_Neighbours (int stage) {
		Play.Start_Hub ();
		Engine.Load ("KillBoss2_Play_Stage" + stage);
		// One step lets the loaded scene's scripts lay their tiles before they are read.
		Engine.Step ();
		WayPoint_Serve_Script[] tiles = Engine.Scene_Objects ().Select (o => o.GetComponent<WayPoint_Serve_Script> ()).Where (t => t != null).ToArray ();
		Assert.NotEmpty (tiles);
		// A tile whose Path_Advance is null ends a path and has nothing to measure.
		foreach (WayPoint_Serve_Script t in tiles)
			if (t.Path_Advance != null)
				Assert.InRange ((t.Path_Advance.transform.position - t.transform.position).magnitude, 0.6f, 1.1f);
	}
}
