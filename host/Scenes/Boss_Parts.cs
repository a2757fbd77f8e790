using System;
using System.Reflection;
using UnityEngine;

// KillBoss2_Play_Stage1..21: each stage's boss (its skill table and the prefabs each skill indexes),
// its named body parts, its minions, and the stage's features, laid on the battle's shared objects.
public static class Boss_Parts {

	static Battle b;
	static GameObject[] Hit;
	static GameObject Barrier_Hit;

	public static void Build (Battle battle) {
		b = battle;
		int n = b.Stage;
		Hit = Kit.Array_Of (3, i => Battle_Scene.Effect ("Skill_Hit_" + i, 0.5f));
		Barrier_Hit = Battle_Scene.Effect ("Skill_Barrier_Hit", 0.5f);
		b.PlayManager.PlayTime_Val = 120;
		b.Boss_Skill.Enum_Boss = (_Boss)(n - 1);
		b.Boss_Skill.Skill_Prefab = Skill_Prefabs (n);

		Body_Parts (n);
		Features (n);
	}

	// Skill_Prefab of each boss: the index is the one its skills instantiate.
	static GameObject[] Skill_Prefabs (int n) {
		string s = "Boss" + n + "_Skill_";
		switch (n) {
		case 1: return new[] { Shot (s + 0), Shot (s + 1), Tile_Shot (s + 2) };
		case 2: return new[] { Spin (s + 0), Shot (s + 1), Tile_Shot (s + 2) };
		case 3: return new[] { Shot (s + 0), Spin (s + 1), Tile_Shot (s + 2) };
		case 4: return new[] { Shot (s + 0), Shot (s + 1), Blast (s + 2), Shot (s + 3) };
		case 5: return new[] { Shot (s + 0), Shot (s + 1), Shot (s + 2) };
		case 6: return new[] { Shot (s + 0), Shot (s + 1), Shot (s + 2), Spin (s + 3), Homing (s + 4),
			Puddle (s + 5), Shot (s + 6), Shot (s + 7), Battle_Scene.Effect (s + 8, 0.5f) };
		case 7: return new[] { Shot (s + 0), Spin (s + 1), Homing (s + 2), Shot (s + 3), Battle_Scene.Effect (s + 4, 0.5f) };
		case 8: return new[] { Shot (s + 0), Tile_Shot (s + 1), Spin (s + 2), Blast (s + 3) };
		case 9: return new[] { Shot (s + 0), Shot (s + 1), Shot (s + 2), Spin (s + 3), Homing (s + 4),
			Blast (s + 5), Shot (s + 6), Shot (s + 7), Battle_Scene.Effect (s + 8, 0.5f), Bleed (s + 9), Puddle (s + 10) };
		case 10: return new[] { Shield (s + 0), Shot (s + 1), Shot (s + 2), Shot (s + 3), Shot (s + 4) };
		case 11: return new[] { Spin (s + 0), Homing (s + 1), Blast (s + 2), Drop (s + 3) };
		case 12: return new[] { Battle_Scene.Effect (s + 0, 1.3f), Minion (s + 1, _Boss.Boss_12, _Unit.Monster, 10),
			Shot (s + 2), Laser (s + 3, false), Shot (s + 4), Shot (s + 5), Shot (s + 6) };
		case 13: return new[] { Shot (s + 0), Tile_Shot (s + 1), Shot (s + 2), Shot (s + 3), Shot (s + 4) };
		case 14: return new[] { Shot (s + 0), Shot (s + 1), Homing (s + 2), Shot (s + 3), Blast (s + 4) };
		case 15: return new[] { Shot (s + 0), Blast (s + 1), Laser (s + 2, false), Shot (s + 3), Tile_Shot (s + 4), Shot (s + 5) };
		case 16: return new[] { Blast (s + 0), Umbrella (s + 1), Shot (s + 2), Battle_Scene.Follow_Effect (s + 3, 0), Tile_Shot (s + 4) };
		case 17: return new[] { Laser (s + 0, true), Shot (s + 1), Shot (s + 2), Spin (s + 3), Blast (s + 4) };
		case 18: return new[] { Shot (s + 0), Tile_Shot (s + 1), Blast (s + 2), Shot (s + 3), Shot (s + 4), Chaser (s + 5) };
		case 19: return new[] { Tile_Shot (s + 0), Tile_Shot (s + 1), Shot (s + 2), Homing (s + 3), Shot (s + 4) };
		case 20: return new[] { Shot (s + 0), Blast (s + 1), Spin (s + 2), Chaser (s + 3), Shot (s + 4),
			Battle_Scene.Effect (s + 5, 0.5f), Shot (s + 6) };
		default: return new[] { Blast (s + 0), Laser (s + 1, true), Battle_Scene.Effect (s + 2, 0.7f),
			Minion (s + 3, _Boss.Boss_21, _Unit.Monster, 6), Shot (s + 4), Shot (s + 5) };
		}
	}

	// A boss projectile: flies down its own axis, hits the hero (barrier or HP) and ends after a while.
	static Boss_SkillPrefab_Script Projectile (string name, _Skill_Move move, _Skill_Destory end, float seconds) {
		GameObject go = Engine.Prefab (name);
		go.tag = "Enemy_Common_Offset";
		Kit.Add<Collider> (go).radius = 0.2f;
		Kit.Add<SpriteRenderer> (go);
		Boss_SkillPrefab_Script shot = Kit.Add<Boss_SkillPrefab_Script> (go);
		shot.Skill_TargetType = _Skill_Target.None;
		shot.Skill_MoveType = move;
		shot.Skill_DestroyType = end;
		shot.Skill_DestoryTime_Value = seconds;
		shot.Skill_Damage = 10;
		shot.Skill_Speed = move == _Skill_Move.Stop ? 0 : 4;
		shot.Skill_Guided_Value = 4;
		shot.DeadLimit = new Vector2 (8, 5);
		shot.PlayerHit_Healt_Prfeab = Hit;
		shot.PlayerHit_Barrier_Prefab = Barrier_Hit;
		return shot;
	}

	static GameObject Shot (string name) { return Projectile (name, _Skill_Move.Base, _Skill_Destory.Base_Time, 6).gameObject; }

	// Turns as it flies (Skill_Rotation_Value); only the hero's strong attacks cancel it.
	static GameObject Spin (string name) {
		Boss_SkillPrefab_Script shot = Projectile (name, _Skill_Move.Rotation, _Skill_Destory.Base_Time, 6);
		shot.Skill_Rotation_Value = 60;
		shot.gameObject.tag = "Enemy_Uncommon_Offset";
		return shot.gameObject;
	}

	// Follows the hero.
	static GameObject Homing (string name) {
		Boss_SkillPrefab_Script shot = Projectile (name, _Skill_Move.Guided, _Skill_Destory.Base_Time, 6);
		shot.Skill_TargetType = _Skill_Target.Player;
		return shot.gameObject;
	}

	// Follows what the skill gives it (Target_Trans).
	static GameObject Chaser (string name) { return Projectile (name, _Skill_Move.Guided, _Skill_Destory.Base_Time, 4).gameObject; }

	// Flies to the tile the skill picks and leaves a puddle there.
	static GameObject Tile_Shot (string name) {
		Boss_SkillPrefab_Script shot = Projectile (name, _Skill_Move.Guided, _Skill_Destory.Position, 0);
		shot.Skill_Guided_Value = 8;
		shot.Create_Prefab = Puddle (name + "_Puddle");
		return shot.gameObject;
	}

	// Strikes where it appears, for a moment.
	static GameObject Blast (string name) {
		Boss_SkillPrefab_Script shot = Projectile (name, _Skill_Move.Stop, _Skill_Destory.Base_Time, 1);
		shot.GetComponent<Collider> ().radius = 0.4f;
		return shot.gameObject;
	}

	// Hurts the hero while he stands in it.
	static GameObject Puddle (string name) {
		Boss_SkillPrefab_Script shot = Projectile (name, _Skill_Move.Stop, _Skill_Destory.Stay, 2);
		shot.Skill_Damage = 2;
		shot.GetComponent<Collider> ().radius = 0.4f;
		shot.gameObject.tag = "Untagged";
		return shot.gameObject;
	}

	// Boss 9: a bleed that drains the hero and heals the boss until it ends.
	static GameObject Bleed (string name) {
		Boss_SkillPrefab_Script shot = Projectile (name, _Skill_Move.Base, _Skill_Destory.Nothing_Time, 6);
		shot.Skill_TargetType = _Skill_Target.Player;
		shot.SKill_CreateType = _Skill_Create.Boss9_6;
		shot.Skill_Damage = 3;
		return shot.gameObject;
	}

	// Boss 11: falls from the sky and leaves a turret that watches the hero.
	static GameObject Drop (string name) {
		Boss_SkillPrefab_Script shot = Projectile (name, _Skill_Move.Stop, _Skill_Destory.Base_Time, 1);
		shot.SKill_CreateType = _Skill_Create.Boss11_4;
		GameObject turret = Engine.Prefab (name + "_Turret");
		Kit.Add<Time_Destory_Script> (turret).Destory_Time = 4;
		GameObject body = Kit.Obj ("Boss_Colider", turret.transform);
		Kit.Add<SpriteRenderer> (body);
		Entire_AutoLook look = Kit.Add<Entire_AutoLook> (body);
		look.Enum_Look = _Look.Trace;
		look.Enum_Unit = _Unit.Monster;
		shot.Create_Prefab = turret;
		return shot.gameObject;
	}

	// Boss 16: an umbrella that stands until the hero's attacks break it, throwing shots at each hit.
	static GameObject Umbrella (string name) {
		Boss_SkillPrefab_Script shot = Projectile (name, _Skill_Move.Base, _Skill_Destory.Prefab_Crash_Time, 5);
		shot.Skill_Speed = 1;
		shot.SKill_CreateType = _Skill_Create.Boss16_2;
		shot.Skill_DestoryHp_Value = 3;
		shot.Create_Prefab = Shot (name + "_Shot");
		shot.gameObject.tag = "Untagged";
		return shot.gameObject;
	}

	// Boss 10: a shield that follows the boss; its "Prefab_Serve" has its own HP.
	static GameObject Shield (string name) {
		GameObject go = Engine.Prefab (name);
		Kit.Add<Boss_SkillEffect_Script> (go);
		Kit.Add<Time_Destory_Script> (go).Destory_Time = 8;
		GameObject serve = Kit.Obj ("Prefab_Serve", go.transform);
		serve.tag = "Enemy_Tag";
		Kit.Add<Collider> (serve).radius = 0.9f;
		Kit.Add<SpriteRenderer> (serve);
		Enemy_Hpbar_Script hp = Kit.Add<Enemy_Hpbar_Script> (serve);
		hp.Enum_Unit = _Unit.Etc_Ene;
		hp.Health_MaxVal = 50;
		HP_Parts (hp);
		return go;
	}

	static void HP_Parts (Enemy_Hpbar_Script hp) {
		hp.HpBar_Prefab = Battle_Scene.Bar (hp.name + "_Bar");
		hp.HpBar_Distance = 1;
		hp.Damage_Text_Prefab = Battle_Scene.Float_Text (hp.name + "_Damage_Text", _HpText.Damage);
		hp.Big_Text_Prefab = Battle_Scene.Float_Text (hp.name + "_Critical_Text", _HpText.Damage);
		hp.Potion_Text_Prefab = Battle_Scene.Float_Text (hp.name + "_Potion_Text", _HpText.Potion);
	}

	// A line drawn from where it stands to the body part the skill names (Target_Tran); bosses 17 and 21 make it walk the path.
	static GameObject Laser (string name, bool walks) {
		GameObject go = Engine.Prefab (name);
		Laser_Line line = Kit.Add<Laser_Line> (go);
		line.LineRenderer = Kit.Add<LineRenderer> (go);
		Kit.Add<Time_Destory_Script> (go).Destory_Time = 5;
		if (walks) {
			go.tag = "Enemy_Line";
			Kit.Add<Collider> (go).radius = 0.15f;
			Entire_Enemy_Move move = Kit.Add<Entire_Enemy_Move> (go);
			move.Enum_Stage = (_Stage)b.Stage;
			move.Enum_Unit = _Unit.Etc_Ene;
			move.StageBoss_Speed = 1;
			move.StageBoss_DriTime = 3;
			move.Boss_MaxSpeed = 1.2f;
		}
		return go;
	}

	// A minion: its own "Boss_Colider" looks at the hero and casts its one skill from its own table.
	static GameObject Minion (string name, _Boss boss, _Unit unit, float seconds) {
		GameObject go = Engine.Prefab (name);
		Kit.Add<Time_Destory_Script> (go).Destory_Time = seconds;
		GameObject body = Kit.Obj ("Boss_Colider", go.transform);
		Kit.Add<SpriteRenderer> (body);
		Entire_AutoLook look = Kit.Add<Entire_AutoLook> (body);
		look.Enum_Look = _Look.Trace;
		look.Enum_Unit = _Unit.Monster;
		look.Target_Pos = b.Player_Colider.transform;
		Boss_SkillTable_Script skill = Kit.Add<Boss_SkillTable_Script> (body);
		skill.Enum_Boss = boss;
		skill.Enum_Unit = unit;
		skill.Boss_Colider = body;
		skill.Boss_Ani = Kit.Add<Animator> (body);
		skill.Entire_AutoLook = look;
		skill.Skill_Prefab = new[] { Shot (name + "_Shot") };
		skill.Boss_Voice_Sound = new AudioClip[0];
		return go;
	}

	// The parts some skills look up: the eyes (boss 12), the mouth (15), the staff (17), the hands (21).
	static void Body_Parts (int n) {
		Transform body = b.Boss_Colider.transform.FindChild ("Boss_Body");
		if (n == 12) {
			Kit.Obj ("Boss_RightEye", body).transform.localPosition = new Vector3 (0.2f, 0.3f, 0);
			Kit.Obj ("Boss_LeftEye", body).transform.localPosition = new Vector3 (-0.2f, 0.3f, 0);
		} else if (n == 15) {
			Transform head = Kit.Obj ("Boss_Head_Top", body).transform;
			Kit.Obj ("Boss_mouse", head).transform.localPosition = new Vector3 (0, -0.3f, 0);
		} else if (n == 17) {
			Kit.Obj ("Boss_Head", body);
			Transform hand = Kit.Obj ("Boss_Hand", Kit.Obj ("Boss_Arm", body).transform).transform;
			Kit.Obj ("Boss_Staff_Tip", hand).transform.localPosition = new Vector3 (0.5f, -0.5f, 0);
		} else if (n == 21) {
			Transform torso = Kit.Obj ("Boss_Torso", body).transform;
			Kit.Obj ("Boss_Head", torso);
			Kit.Obj ("Boss_RightHand_Tip", Kit.Obj ("Boss_RightHand", torso).transform).transform.localPosition = new Vector3 (0.6f, -0.4f, 0);
			Kit.Obj ("Boss_LeftHand_Tip", Kit.Obj ("Boss_LeftHand", torso).transform).transform.localPosition = new Vector3 (-0.6f, -0.4f, 0);
		} else if (n == 20) {
			b.Boss_Root.name = "Boss_Obj_Group(Boss_20)";
		}
	}

	// Where the path tiles of this stage lie, as WayPoint_Top_Script lays them when the stage starts.
	static Vector3[] Tile_Positions () {
		GameObject layout = Engine.Prefab ("Path_Layout");
		WayPoint_Top_Script path = Kit.Add<WayPoint_Top_Script> (layout);
		path.Enum_Stage = (_Stage)b.Stage;
		path.Tile_Prefab = Engine.Prefab ("Cell");
		typeof (WayPoint_Top_Script).GetMethod ("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke (path, null);
		return Array.ConvertAll (path.Move_Tile_Num, t => t.transform.position);
	}

	// Stage features: smog (5), a slow trap (6: hero and boss share one path, Boss 6's dash lifts the slow),
	// a ferry (7), bridges (10, 11, 12), a cover (3), thorns (14), day and night (19: the night stops the summoner;
	// 20: the boss slows and heals by day).
	static void Features (int n) {
		Vector3[] tile = Tile_Positions ();
		if (n == 3) Cover (tile[18] + new Vector3 (0, -0.5f, 0));
		if (n == 5) {
			Stage_Feature_Script smog = Feature ("Smog", Vector3.zero, _Stag_Feature.Smog);
			smog.Map_Create_Prefab = Kit.Array_Of (3, i => {
				Boss_SkillPrefab_Script cloud = Projectile ("Smog_" + i, _Skill_Move.Base, _Skill_Destory.Nothing_Time, 40);
				cloud.gameObject.tag = "Untagged";
				cloud.DeadLimit = new Vector2 (9, 5);
				return cloud.gameObject;
			});
		}
		if (n == 6) Kit.Add<Collider> (Feature ("Slow_Trap", tile[25], _Stag_Feature.Slow).gameObject).radius = 0.3f;
		if (n == 7) Ferry (tile, 19, 0);
		if (n == 10) Bridge ("Stage_10", tile[12]);
		if (n == 11) { Bridge ("Stage_11_1", tile[7]); Bridge ("Stage_11_2", tile[11]); }
		if (n == 12) Bridge ("Stage_12", tile[15]);
		if (n == 14) Kit.Add<Collider> (Feature ("Thorn", tile[5], _Stag_Feature.Thorn).gameObject).radius = 0.3f;
		if (n == 19) {
			Stage_Feature_Script night = Feature ("DayNight", Vector3.zero, _Stag_Feature.DayNight);
			night.Trap_Name = "DayNight_Create";
			night.Trap_Prefab = Summoner ();
		}
		if (n == 20) {
			Stage_Feature_Script night = Feature ("DayNight", Vector3.zero, _Stag_Feature.DayNight);
			night.Trap_Name = "DayNight_Move";
			night.Trap_Prefab = Kit.Obj ("Night_Sky");
			Kit.Add<SpriteRenderer> (night.Trap_Prefab);
			night.Map_Create_Prefab = new[] { b.Boss_Root, Kit.Obj ("Night_Ground") };
			Kit.Add<SpriteRenderer> (night.Map_Create_Prefab[1]);
		}
	}

	static Stage_Feature_Script Feature (string name, Vector3 at, _Stag_Feature kind) {
		GameObject go = Kit.Obj (name);
		go.transform.position = at;
		Stage_Feature_Script feature = Kit.Add<Stage_Feature_Script> (go);
		feature.Enum_Stage_Feature = kind;
		feature.Trap_Name = "";
		feature.Trap_Prefab = Battle_Scene.Effect (name + "_Effect", 0.5f);
		return feature;
	}

	// A bridge the hero wears down by crossing it; at 0 it breaks and cuts the path (Trap_Name picks the tiles).
	static void Bridge (string trap, Vector3 at) {
		GameObject holder = Kit.Obj ("Bridge_" + trap);
		holder.transform.position = at;
		GameObject go = Kit.Obj ("Bridge", holder.transform);
		Kit.Add<Collider> (go).radius = 0.2f;
		Kit.Add<SpriteRenderer> (go);
		Stage_Feature_Script bridge = Kit.Add<Stage_Feature_Script> (go);
		bridge.Enum_Stage_Feature = _Stag_Feature.Bridge;
		bridge.Trap_Name = trap;
		bridge.Trap_Prefab = Battle_Scene.Effect ("Bridge_Break", 1);
		Enemy_Hpbar_Script hp = Kit.Add<Enemy_Hpbar_Script> (go);
		hp.Enum_Unit = _Unit.Own;
		hp.Health_MaxVal = 3;
		hp.Canvas_Parent_Obj = b.Canvas_Parent;
		hp.Unit_Obj = new GameObject[] { go, null, null, null, null, null, null, null, null, null };
		HP_Parts (hp);
	}

	// A cover between the boss and the hero's lanes that takes the boss's shots until its HP is gone.
	static void Cover (Vector3 at) {
		GameObject go = Kit.Obj ("Cover");
		go.tag = "Etc_Tag";
		go.transform.position = at;
		Kit.Add<Collider> (go).radius = 0.3f;
		Kit.Add<SpriteRenderer> (go);
		Etc_Hpbar_Script hp = Kit.Add<Etc_Hpbar_Script> (go);
		hp.Canvas_Parent_Obj = b.Canvas_Parent;
		hp.HpBar_Prefab = Battle_Scene.Bar ("Cover_Bar");
		hp.HpBar_Distance = 0.5f;
		hp.Health_MaxVal = 60;
		hp.Damage_Text_Prefab = Battle_Scene.Float_Text ("Cover_Damage_Text", _HpText.Damage);
		hp.Big_Text_Prefab = hp.Damage_Text_Prefab;
		hp.Unit_Obj[0] = go;
	}

	// A ferry shuttling between two docks past the ends of the hero's path: docked, it joins the path there.
	static void Ferry (Vector3[] tile, int last, int first) {
		Vector3 out_last = tile[last] + (tile[last] - tile[last - 1]);
		Vector3 out_first = tile[first] + (tile[first] - tile[first + 1]);
		GameObject[] dock = { Kit.Obj ("Ferry_Dock_0"), Kit.Obj ("Ferry_Dock_1") };
		dock[0].transform.position = out_last;
		dock[1].transform.position = out_first;
		foreach (GameObject d in dock) {
			Kit.Add<Collider> (d).radius = 0.15f;
			WayPoint_Etc_Script point = Kit.Add<WayPoint_Etc_Script> (d);
			point.Path_Advance = dock[1];
			point.Path_Backward = dock[0];
		}
		GameObject go = Kit.Obj ("Ferry");
		go.tag = "Etc_Line";
		go.transform.position = out_last;
		Kit.Add<Collider> (go).radius = 0.15f;
		Kit.Add<SpriteRenderer> (go);
		Entire_Etc_Move ferry = Kit.Add<Entire_Etc_Move> (go);
		ferry.Enum_Stage = (_Stage)b.Stage;
		ferry.Enum_Unit = _Unit.Etc_Ene;
		ferry.StageBoss_Speed = 1.5f;
		ferry.StageBoss_DriTime = 12;
		ferry.Advance_Path = "Our_ObjPath_" + last;
		ferry.Advance_Path2 = dock[0].name;
		ferry.Backward_Path = "Our_ObjPath_" + first;
		ferry.Backward_Path2 = dock[1].name;
	}

	// Stage 19: summons minions on the map (Boss 19's Monster table) by day.
	static GameObject Summoner () {
		GameObject go = Kit.Obj ("Summoner");
		Kit.Add<SpriteRenderer> (go);
		Boss_SkillTable_Script skill = Kit.Add<Boss_SkillTable_Script> (go);
		skill.Enum_Boss = _Boss.Boss_19;
		skill.Enum_Unit = _Unit.Monster;
		skill.Boss_Colider = go;
		skill.Player_Colider = b.Player_Colider;
		skill.Map_Tile = b.Path;
		skill.Skill_Prefab = new[] { Battle_Scene.Effect ("Summon_Mark", 1.3f), Minion ("Boss19_Minion", _Boss.Boss_19, _Unit.Etc_Ene, 10) };
		skill.Boss_Voice_Sound = new AudioClip[0];
		return go;
	}
}
