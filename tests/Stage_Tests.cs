using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The boss stages KillBoss2_Play_Stage1..21 (job 27) played from the host's start.
public class Stage_Tests {

	// A later run sent into stage n on a difficulty; the stage's dice are seeded for a repeatable fight.
	static void Stage (int n, string level, int seed) {
		Play.Start_Hub ();
		PlayManager.Stage_Level = level;
		Application.LoadLevel ("KillBoss2_Play_Stage" + n);
		// The seed goes in after the load call and before the first step, so the fight's draws
		// repeat for a given seed.
		Random.Source = new System.Random (seed);
		Play.Type ("wait 0.1");
		Assert.Equal ("KillBoss2_Play_Stage" + n, Engine.Scene_Name);
	}

	static T Find<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }

	/// <summary>
	/// A hit the barrier takes counts as well as one that hurts.
	/// </summary>
	static int Hits (Player_Hpbar_Script hero) { return hero.Damage_Number + hero.Barrier_Amount; }

	[Fact]
	public void Stage_1_From_The_Hub_Is_Won_And_Opens_Stage_2 () {
		Play.Start_Hub ();
		Play.Type ("click Stage_1", "click Stage_Level_Easy", "click Move_Play_Stage", "wait 6");
		Assert.Equal ("KillBoss2_Play_Stage1", Engine.Scene_Name);
		Vector3 boss_at = GameObject.Find ("Boss_Obj_Group").transform.position;

		// running, the hero attacks; the boss walks its path and casts; both talk
		string fight = Play.Type ("hold right 15", "hold left 15", "show");
		Assert.Contains ("Boss_Name: " + Json_Translation_Script.Translation_Play_BossName (1), fight);
		Assert.True (Find<Enemy_Hpbar_Script> ("Boss_Colider").Health_CurrentVal < Stage_Table.Boss_Health (1));
		Assert.NotEqual (boss_at, GameObject.Find ("Boss_Obj_Group").transform.position);
		Animator boss = Find<Animator> ("Boss_Colider");
		Assert.True (boss.GetBool ("Boss_Skill_1") || boss.GetBool ("Boss_Skill_2") || boss.GetBool ("Boss_Skill_3"));
		Assert.Contains ("TalkText: ", fight);

		// the boss falls: the result, and Easy is cleared
		string end = Play.Type ("hold right 30", "hold left 30", "wait 4", "show");
		// The result screen is the failure message, to show what the fight ended on.
		Assert.True (PlayerPrefs.GetInt ("1EasyClear") == 1, end);
		Assert.Contains ("Main_Move", end);
		Assert.Empty (Engine.Errors);

		// the next run's hub opens stage 2
		Engine.Quit ();
		// A fresh boot stands for the next run, and its hub must read the saved clear.
		Game_Host.Boot ();
		Play.Type ("wait 1.2", "click Stage_2");
		Assert.True (GameObject.Find ("Stage_Detail") != null);
	}

	// Skill numbers each boss picks from (Random.Range(1, count + 1)), and a seed whose fight shows them all soon.
	static readonly int[] Skill_Count = { 0, 3, 3, 3, 3, 3, 5, 4, 4, 7, 5, 4, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5 };

	// The boss keeps casting until each of its skills has fired and its shots have flown; the hero is kept standing.
	[Theory]
	[InlineData (1, 3)] [InlineData (2, 1)] [InlineData (3, 3)] [InlineData (4, 3)] [InlineData (5, 5)] [InlineData (6, 3)] [InlineData (7, 2)]
	[InlineData (8, 3)] [InlineData (9, 7)] [InlineData (10, 3)] [InlineData (11, 4)] [InlineData (12, 1)] [InlineData (13, 1)] [InlineData (14, 1)]
	[InlineData (15, 2)] [InlineData (16, 2)] [InlineData (17, 7)] [InlineData (18, 2)] [InlineData (19, 4)] [InlineData (20, 6)] [InlineData (21, 5)]
	public void Boss_Casts_Every_Skill (int n, int seed) {
		Stage (n, "Hard", seed);
		Boss_SkillTable_Script skill = Find<Boss_SkillTable_Script> ("Boss_Skill");
		Player_Hpbar_Script hero = Find<Player_Hpbar_Script> ("Player_Colider");
		// _Boss counts from 0 while stages count from 1.
		Assert.Equal ((_Boss)(n - 1), skill.Enum_Boss);
		HashSet<int> cast = new HashSet<int> ();
		// Skill_Count is indexed by stage, so its entry 0 is never read. Skill_Random is 0 between
		// skills and is only collected while a skill runs. The loop ends at 115 s or once every
		// skill number has been seen.
		for (float t = 0; t < 115 && cast.Count < Skill_Count[n]; t += Engine.Frame_Step) {
			Engine.Step ();
			if (skill.Skill_Random != 0) cast.Add (skill.Skill_Random);
			// Full health every frame keeps the hero from dying and ending the fight early.
			hero.Health_CurrentVal = (int)hero.Health_MaxVal;
		}
		// Six more seconds let the last skill's shots reach the hero before the hit count is read.
		Engine.Run (6);
		Assert.Equal (Skill_Count[n], cast.Count);
		Assert.True (Hits (hero) > 0);
		Assert.Empty (Engine.Errors);
	}

	// The boss walks its lane all fight, waiting at an end only until the next turn sends it back; a boss that
	// leaps off (8, 13, 20) drops back onto its lane. The hero is kept standing.
	[Theory]
	[InlineData (1, 1)] [InlineData (2, 1)] [InlineData (3, 1)] [InlineData (4, 1)] [InlineData (5, 1)] [InlineData (6, 1)] [InlineData (7, 1)]
	[InlineData (8, 1)] [InlineData (9, 1)] [InlineData (10, 1)] [InlineData (11, 1)] [InlineData (12, 1)] [InlineData (13, 1)] [InlineData (14, 1)]
	[InlineData (15, 1)] [InlineData (16, 1)] [InlineData (17, 1)] [InlineData (18, 1)] [InlineData (19, 2)] [InlineData (20, 1)] [InlineData (21, 1)]
	public void Boss_Walks_Its_Lane_All_Fight (int n, int seed) {
		Stage (n, "Easy", seed);
		Player_Hpbar_Script hero = Find<Player_Hpbar_Script> ("Player_Colider");
		// boss is the walking group and body its collider child; a leap shows as the body more
		// than 3 units from the group.
		Transform boss = Find<PlayManager> ("PlayManager").Boss_Move[0].transform, body = boss.FindChild ("Boss_Colider");
		Vector3 at = boss.position;
		float since = 0, longest = 0;
		bool leaped = false;
		for (float t = 0; t < 60; t += Engine.Frame_Step) {
			Engine.Step ();
			hero.Health_CurrentVal = (int)hero.Health_MaxVal;
			// Moves under 0.05 count as standing. since marks the last real move, and longest the
			// longest stand.
			if ((boss.position - at).magnitude > 0.05f) { at = boss.position; since = t; }
			longest = System.Math.Max (longest, t - since);
			leaped |= (body.position - boss.position).magnitude > 3;
		}
		Assert.True (longest <= 15, "stood " + longest + " s");
		Assert.Equal (n == 8 || n == 13 || n == 20, leaped);
		Transform path = GameObject.Find ("Path_Obj_Group").transform;
		// After 60 s the boss must be within 0.55 of one of the path points.
		Assert.Contains (Enumerable.Range (0, path.childCount), i => (path.GetChild (i).position - boss.position).magnitude < 0.55f);
		Assert.Empty (Engine.Errors);
	}

	// Easy and Normal cut the damage of a shot (x0.5, x0.8) and add to the wait after each skill (+3 s, +1.5 s).
	[Theory]
	[InlineData ("Easy", 5, 3)]
	[InlineData ("Normal", 8, 1.5f)]
	[InlineData ("Hard", 10, 0)]
	public void Difficulty_Scales_Skill_Damage_And_Cooldown (string level, int damage, float longer) {
		Stage (1, level, 1);
		Boss_SkillTable_Script skill = Find<Boss_SkillTable_Script> ("Boss_Skill");
		Boss_SkillPrefab_Script shot = ((GameObject)Object.Instantiate (skill.Skill_Prefab[1])).GetComponent<Boss_SkillPrefab_Script> ();
		Assert.Equal (10, shot.Skill_Damage);
		Engine.Step ();
		// The damage is scaled on the first step, not on Instantiate. It is 10 before that step
		// and 10 x 0.5 = 5 after it on Easy.
		Assert.Equal (damage, shot.Skill_Damage);

		// boss 1: after skill k the boss rests its attack time plus its delay (1 + 3, 0.5 + 1, 0.3 + 1 s on Hard)
		float[] rest = { 0, 4, 1.5f, 1.3f };
		int first = 0;
		float from = 0, gap = 0;
		while (gap == 0 && Time.timeSinceLevelLoad < 40) {
			int was = skill.Skill_Random;
			Engine.Step ();
			// A drop of Skill_Random to 0 ends skill first, the next rise from 0 starts the
			// following skill, and the time between is the rest. On Easy after skill 1 that is 4 +
			// 3 = 7 s.
			if (was != 0 && skill.Skill_Random == 0) { first = was; from = Time.timeSinceLevelLoad; }
			else if (first != 0 && was == 0 && skill.Skill_Random != 0) gap = Time.timeSinceLevelLoad - from;
		}
		// 0.15 s either way allows for the frame step.
		Assert.InRange (gap, rest[first] + longer - 0.15f, rest[first] + longer + 0.15f);
		Assert.Empty (Engine.Errors);
	}

	// A still shot put on the hero, its time 1 s: Base ends on the hit, Nothing_Time only by time and harmless,
	// Stay hurts on until its time, Position ends as soon as it stands on its target.
	[Theory]
	[InlineData (_Skill_Destory.Base, false, true)]
	[InlineData (_Skill_Destory.Nothing_Time, true, false)]
	[InlineData (_Skill_Destory.Stay, true, true)]
	[InlineData (_Skill_Destory.Position, false, false)]
	public void Projectile_Destroy_Types (_Skill_Destory type, bool alive_at_half, bool hurts) {
		Stage (1, "Hard", 1);
		Player_Hpbar_Script hero = Find<Player_Hpbar_Script> ("Player_Colider");
		GameObject prefab = Find<Boss_SkillTable_Script> ("Boss_Skill").Skill_Prefab[1];
		GameObject go = (GameObject)Object.Instantiate (prefab, hero.transform.position, Quaternion.identity);
		Boss_SkillPrefab_Script shot = go.GetComponent<Boss_SkillPrefab_Script> ();
		shot.Skill_DestroyType = type;
		shot.Skill_MoveType = _Skill_Move.Stop;
		shot.Skill_DestoryTime_Value = 1;
		// Targeting its own transform puts a Position shot on its target at once, so it ends
		// before the first check.
		shot.Target_Trans = go.transform;
		shot.Create_Prefab = shot.PlayerHit_Barrier_Prefab;
		int before = Hits (hero);
		Engine.Run (0.5f);
		// Unity's == reports a destroyed object as null.
		Assert.Equal (alive_at_half, go != null);
		Assert.Equal (hurts, Hits (hero) > before);
		Engine.Run (1);
		// At 1.5 s every type is gone, the 1 s timers included.
		Assert.True (go == null);
		Assert.Empty (Engine.Errors);
	}

	// A heal on an enemy without a shadow bar (stage 10's bridge) shows its text as the boss's does.
	[Fact]
	public void Heal_Shows_On_An_Enemy_Without_A_Shadow_Bar () {
		Stage (10, "Hard", 1);
		Enemy_Hpbar_Script bridge = Find<Enemy_Hpbar_Script> ("Bridge");
		bridge.Potion_Text_Value = "5";
		bridge.Effect_Text_Create ("Potion");
		Assert.Contains ("Bridge_Potion_Text(Clone): 5", Play.Type ("show"));
		// Assert.Same checks that the text hangs under the boss's own canvas transform.
		Assert.Same (Find<Enemy_Hpbar_Script> ("Boss_Colider").Canvas_Parent_Obj.transform, GameObject.Find ("Bridge_Potion_Text(Clone)").transform.parent);
		Assert.Empty (Engine.Errors);
	}

	// Boss 16's skill 5 throws at three different tiles, boss 18's skill 3 strikes four: each volley picks its tiles
	// at random, the first tile no more often than any other. The hero is kept standing.
	[Theory]
	[InlineData (16, "Boss16_Skill_4(Clone)", 2)]
	[InlineData (18, "Boss18_Skill_2(Clone)", 1)]
	public void Boss_Volleys_Pick_Their_Tiles_At_Random (int n, string shot, int seed) {
		Stage (n, "Hard", seed);
		Player_Hpbar_Script hero = Find<Player_Hpbar_Script> ("Player_Colider");
		Vector3 first = Find<Boss_SkillTable_Script> ("Boss_Skill").Map_Tile.Move_Tile_Num[0].transform.position;
		HashSet<GameObject> seen = new HashSet<GameObject> ();
		int volleys = 0, on_first = 0;
		for (float t = 0; t < 115 && volleys < 3; t += Engine.Frame_Step) {
			Engine.Step ();
			hero.Health_CurrentVal = (int)hero.Health_MaxVal;
			// seen.Add inside Where counts each shot once, in the frame it first appears, and a
			// frame with new shots is one volley. A shot aimed at a target is placed by its
			// target.
			List<Vector3> at = Engine.Scene_Objects ().Where (o => o.name == shot && seen.Add (o)).Select (o => {
				Boss_SkillPrefab_Script s = o.GetComponent<Boss_SkillPrefab_Script> ();
				return s.Target_Trans != null ? s.Target_Trans.position : o.transform.position;
			}).ToList ();
			if (at.Count == 0) continue;
			volleys++;
			if (at.Any (p => (p - first).magnitude < 0.05f)) on_first++;
		}
		Assert.True (volleys >= 2, volleys + " volleys");
		// At least one volley must miss the first tile.
		Assert.True (on_first < volleys, on_first + " of " + volleys + " volleys on the first tile");
		Assert.Empty (Engine.Errors);
	}

	// While a stun lasts the hero stands: a second stun, a slow or a bounce ending first, or letting go after a run
	// do not move him; when it ends he runs again with his dash effects.
	[Fact]
	public void Stun_Holds_The_Hero_Until_It_Ends () {
		Stage (1, "Hard", 1);
		Entire_Player_Move move = Find<Entire_Player_Move> ("Player_Obj_Group");
		GameObject left = move.Accel_LeftAni, right = move.Accel_RightAni;
		move.Stun_Method (1);
		Engine.Run (0.5f);
		// A second stun during the first must not swap the dash effect objects.
		move.Stun_Method (1);
		Engine.Run (1.5f);
		Assert.Same (left, move.Accel_LeftAni);
		Assert.Same (right, move.Accel_RightAni);

		move.Stun_Method (2);
		move.Slow_Method (0.5f);
		// Speed stays 0 while the 2 s stun lasts, even after the 0.5 slow and the bounce, and is
		// back to 1 by 2.1 s.
		Engine.Run (0.7f);
		Assert.Equal (0, move.TrapMove_Speed);
		move.Elasticity_Method ();
		Engine.Run (0.4f);
		Assert.Equal (0, move.TrapMove_Speed);
		Engine.Run (1);
		Assert.Equal (1, move.TrapMove_Speed);

		Input.Held = new Vector2 (Screen.width, 0);
		Engine.Run (2);
		// The hero is stunned after 2 s of running right and then let go; he must not slide on for
		// 0.8 s.
		move.Stun_Method (1);
		Input.Held = null;
		Vector3 at = move.transform.position;
		Engine.Run (0.8f);
		Assert.True ((move.transform.position - at).magnitude < 0.001f, "slid " + (move.transform.position - at).magnitude);
		Assert.Empty (Engine.Errors);
	}

	// Each stage feature acts while the hero holds left or right (or waits) for so many seconds.
	[Theory]
	[InlineData (5, "Smog", "wait 8")]
	[InlineData (20, "DayNight", "wait 22")]
	[InlineData (6, "Slow", "right 8")]
	[InlineData (14, "Thorn", "left 6")]
	[InlineData (10, "Bridge", "left 6", "right 6", "left 6")]
	[InlineData (7, "Ferry", "left 30")]
	[InlineData (3, "Cover", "wait 20")]
	public void Stage_Features_Act (int n, string feature, params string[] moves) {
		Stage (n, "Hard", 1);
		Transform hero = GameObject.Find ("Player_Obj_Group").transform;
		bool acted = Acts (feature, hero);
		// The feature must be idle at the start.
		Assert.False (acted, feature);
		foreach (string m in moves) {
			string[] w = m.Split (' ');
			// No held point means no input; x = 0 holds left and the screen width holds right.
			Input.Held = w[0] == "wait" ? (Vector2?)null : new Vector2 (w[0] == "left" ? 0 : Screen.width, 0);
			// acted carries over, so once the feature acts the remaining moves are skipped.
			for (float t = 0; t < float.Parse (w[1]) && !acted; t += Engine.Frame_Step) {
				Engine.Step ();
				acted = Acts (feature, hero);
			}
		}
		Input.Held = null;
		Assert.True (acted, feature);
		Assert.Empty (Engine.Errors);
	}

	static bool Acts (string feature, Transform hero) {
		switch (feature) {
		case "Smog": return Engine.Scene_Objects ().Any (o => o.name.StartsWith ("Smog_") && o.transform.position.x > -6.4f);	// drifts onto the screen
		case "DayNight": return Find<SpriteRenderer> ("Night_Sky").color.a < 1;
		case "Slow": return hero.GetComponent<Entire_Player_Move> ().TrapMove_Speed < 1;
		case "Thorn": return Find<Player_Hpbar_Script> ("Player_Colider").Damage_Text_Value == "5";
		case "Bridge": return GameObject.Find ("Bridge") == null;	// worn out by the crossings
		case "Ferry": return hero.position.x < -2 && hero.position.y > 2.1f && hero.position.y < 2.9f;	// between the docks, off the tiles
		default: return GameObject.Find ("Cover") == null;	// shot down
		}
	}
}
