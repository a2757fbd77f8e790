/*
 * Builds one battle scene in code, in a fixed order. Common lays the camera, canvas, path, hero,
 * boss, PlayManager screen, potion and skill buttons and result box on a new Battle. Stage 0 then
 * gets the tutorial parts and other stages their boss parts, the reward part is added, and Finish
 * completes the scene. Battle is the state these steps share, so a step that reads a field must
 * come after the step that sets it. Scripts passed to Fill_Later are filled only in Finish, after
 * the stage parts are laid, so values those parts set are kept rather than replaced by blanks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The shared objects of one battle scene. A stage's own parts (boss, skills, features, reward cards)
// are laid on these between Battle_Scene.Common and Battle_Scene.Finish.
public class Battle {
	/// <summary>
	/// The scene number, with 0 for the tutorial; Common casts it to _Stage for the scripts that
	/// take an enum stage.
	/// </summary>
	public int Stage;
	public GameObject Canvas_Parent, PlayManager_Obj, Path_Obj_Group, Player_Obj_Group, Player_Colider;
	public GameObject Boss_Root, Boss_Colider, PlayEtc_Obj, Game_RewardObj, Door_Obj;
	public PlayManager PlayManager;
	public Talk_Box_Script Talk_Box;
	public WayPoint_Top_Script Path;
	public Entire_Player_Move Player_Move;
	public Player_Hpbar_Script Player_Hp;
	public Player_AttackTable_Script Player_Attack;
	public Entire_Enemy_Move Boss_Move;
	public Enemy_Hpbar_Script Boss_Hp;
	public Boss_SkillTable_Script Boss_Skill;
	public PlayEtc_Pot_Com_Ski_Script PlayEtc;
	public PlayReward Reward;

	// Scripts whose plain references Finish fills, with their array sizes.
	public List<KeyValuePair<Component, object[]>> To_Fill = new List<KeyValuePair<Component, object[]>> ();
	/// <summary>
	/// Only queues the script. The sizes array is stored as given and handed to Kit.Fill in Finish,
	/// in queue order. The script is returned so a call can wrap an assignment.
	/// </summary>
	public T Fill_Later<T> (T script, params object[] sizes) where T : Component {
		To_Fill.Add (new KeyValuePair<Component, object[]> (script, sizes));
		return script;
	}
}

// KillBoss2_Play_Stage{n}: the battle. Stage 0 is the tutorial.
public static class Battle_Scene {

	/// <summary>
	/// Common must run first because every later step reads the Battle it returns, and Finish runs
	/// last so it fills what the other steps left plain.
	/// </summary>
	public static void Build (int stage) {
		Battle b = Common (stage);
		// Stage 0 never reaches Boss_Parts, so its boss skill table gets no Enum_Boss or
		// Skill_Prefab here; only Finish's fill touches it.
		if (stage == 0) Tutorial (b);
		else Boss_Parts.Build (b);
		Reward_Part.Build (b);
		Finish (b);
	}

	// What every stage holds: camera, canvas, PlayManager and its UI, path, hero, boss, potion and skill, result.
	public static Battle Common (int stage) {
		Battle b = new Battle { Stage = stage };
		// The same cast value is given to the path, PlayManager, talk box and both walkers, so
		// stage 3, for example, becomes (_Stage)3 everywhere.
		_Stage enum_stage = (_Stage)stage;

		// the camera frames x +-6.4, y +-3.6
		GameObject cam = Kit.Obj ("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3 (0, 0, -10);
		Kit.Add<Camera> (cam).orthographicSize = 3.6f;

		b.Canvas_Parent = Kit.Obj ("Canvas_Parent");
		Transform ui = b.Canvas_Parent.transform;

		// the path
		b.Path_Obj_Group = Kit.Obj ("Path_Obj_Group");
		b.Path = Kit.Add<WayPoint_Top_Script> (b.Path_Obj_Group);
		b.Path.Enum_Stage = enum_stage;
		// The tile template: Kit.Add returns an existing component or adds one, so each call gives
		// the prefab exactly one of that type.
		GameObject tile = Engine.Prefab ("Tile");
		Kit.Add<Collider> (tile).radius = 0.15f;
		Kit.Add<SpriteRenderer> (tile);
		Kit.Add<WayPoint_Serve_Script> (tile);
		b.Path.Tile_Prefab = tile;

		// Hero must precede Boss, which reads b.Player_Colider and its Entire_AutoLook. Both must
		// precede the PlayManager wiring below, which reads b.Boss_Skill and b.Player_Hp.
		Hero (b, ui);
		Boss (b, ui);
		// The path gets its walkers only once both groups exist.
		b.Path.Player_Obj = b.Player_Obj_Group;
		b.Path.Enemy_Obj = new GameObject[] { b.Boss_Root };

		// PlayManager with the talk bubbles (after the hero and the boss: their Start methods come first)
		b.PlayManager_Obj = Kit.Obj ("PlayManager");
		PlayManager play = b.PlayManager = Kit.Add<PlayManager> (b.PlayManager_Obj);
		b.Talk_Box = Kit.Add<Talk_Box_Script> (b.PlayManager_Obj);
		play.Enum_Stage = enum_stage;
		b.Talk_Box.Enum_Stage = enum_stage;
		// Boss_Parts.Build sets the same 120 again for stages 1 to 21.
		play.PlayTime_Val = 120;

		// PlayManager's screen: stage and boss names, timer, pause, revive popup, door
		play.Boss_Move = new GameObject[] { b.Boss_Root };
		play.Boss_Skill = new GameObject[] { b.Boss_Skill.gameObject };
		play.Player_Move = b.Player_Obj_Group;
		play.Player_Attack = b.Player_Colider;
		play.Player_Ani = b.Player_Hp.Player_Ani;
		play.PlayStage_Text = Kit.Text ("Stage_Name", ui);
		play.PlayStage_Text2 = Kit.Text ("Stage_Name_Shadow", ui);
		play.BossName_Text = Kit.Text ("Boss_Name", ui);
		play.PlayTime_Obj = Kit.Obj ("PlayTime", ui);
		play.PlayTime_Text = Kit.Text ("PlayTime_Text", play.PlayTime_Obj.transform);
		play.Time_Obj = Kit.Obj ("Time_Icon", play.PlayTime_Obj.transform);
		// The pause icon starts hidden while the clock beside it shows.
		play.Pause_Obj = Kit.Obj ("Pause_Icon", play.PlayTime_Obj.transform, false);
		play.TimeOut = Kit.Add<Animator> (play.PlayTime_Obj);
		play.Star_Text = Kit.Text ("Star_Text", ui);
		play.Ready_Panel = Kit.Obj ("Ready_Panel", ui, false);
		// The button is not stored; its persistent listener calls PlayManager's public
		// Pause_Button.
		Kit.Button ("Pause_Button", ui, play, "Pause_Button");
		play.Option_Obj = Kit.Obj ("Option", ui, false);
		Kit.Add<Image> (play.Option_Obj);
		play.Option_Ani = Kit.Add<Animator> (play.Option_Obj);
		play.Resume_Obj = Kit.Button ("Resume_Button", play.Option_Obj.transform, play, "Resume_Button").gameObject;
		play.Quit_Obj = Kit.Button ("Quit_Button", play.Option_Obj.transform, play, "Quit_Button").gameObject;

		play.Restart_Popup_Obj = Kit.Obj ("Restart_Popup", ui, false);
		Transform popup = play.Restart_Popup_Obj.transform;
		// A null target means Kit.Button attaches no click listener to this button.
		play.Restart_Button = Kit.Button ("Restart_Button", popup, null, null).gameObject;
		play.Restart_Text = Kit.Text ("Restart_Text", popup);
		play.Revive_Text = Kit.Text ("Revive_Text", popup);
		play.Revive_Dia_Text = Kit.Text ("Revive_Dia_Text", popup);
		play.Blue_Revive_Gauge = Kit.Add<Image> (Kit.Obj ("Blue_Revive_Gauge", popup));

		// The door is stored on both objects because Result reads b.Door_Obj and Finish covers it.
		b.Door_Obj = play.Door_Obj = Kit.Obj ("Door", ui, false);
		play.Door_Ani = Kit.Add<Animator> (b.Door_Obj);
		play.Loading_Text = Kit.Text ("Loading_Text", b.Door_Obj.transform);

		// Result reads b.PlayEtc and PlayManager's BossName_Text, Door_Ani and Loading_Text, so it
		// has to run after this call and the lines above.
		Potion_And_Skill (b, ui);
		Result (b, ui);
		// Game_RewardObj exists only once Result has run.
		play.Game_RewardObj = b.Game_RewardObj;

		// No sizes are given, so any array field left empty gets length 0. Arrays set above, such
		// as Boss_Move and Boss_Skill, are non-empty and are kept.
		b.Fill_Later (play);
		return b;
	}

	// "Player_Obj_Group" walks the path; its child "Player_Colider" is hit, shields, attacks and wears the gear.
	static void Hero (Battle b, Transform ui) {
		GameObject group = b.Player_Obj_Group = Kit.Obj ("Player_Obj_Group");
		group.tag = "Player";
		Kit.Add<Collider> (group).radius = 0.15f;
		GameObject body = b.Player_Colider = Kit.Obj ("Player_Colider", group.transform);
		body.tag = "Player_Tag";
		// The body sits 0.15 below the walking group's centre.
		body.transform.localPosition = new Vector3 (0, -0.15f, 0);
		Kit.Add<CapsuleCollider> (body).radius = 0.3f;
		Animator ani = Kit.Add<Animator> (body);

		// the gear, shown by Player_Equipment_Change
		Player_Equipment_Change gear = Kit.Add<Player_Equipment_Change> (body);
		gear.Player_Post = Kit.Obj ("Player_Post", ui);
		Kit.Add<Image> (gear.Player_Post);
		gear.Player_Body = Sprite_Child ("Player_Body", body.transform);
		gear.Player_Armor = Sprite_Child ("Player_Armor", body.transform);
		gear.Player_Shield = Sprite_Child ("Player_Shield", body.transform);
		gear.Player_Sword = Sprite_Child ("Player_Sword", body.transform);
		// When these four fields are empty, Fill makes each one an array of 55 blank sprites,
		// named Head_Image_0 to Head_Image_54 and so on.
		b.Fill_Later (gear, "Head_Image", 55, "Body_Image", 55, "ShieldImage", 55, "Sword_Image", 55);
		GameObject[] parts = { gear.Player_Body, gear.Player_Armor, gear.Player_Shield, gear.Player_Sword };

		Entire_Player_Move move = b.Player_Move = Kit.Add<Entire_Player_Move> (group);
		move.Enum_Stage = (_Stage)b.Stage;
		move.Player_Colider = body;
		move.Player_Ani = ani;
		move.Accel_RightAni = Effect ("Accel_Right", 0.5f);
		move.Accel_LeftAni = Effect ("Accel_Left", 0.5f);
		// The arms hang on the walking group, not on the body.
		move.Left_SpriteRenderer = Kit.Add<SpriteRenderer> (Kit.Obj ("Left_Arm", group.transform));
		move.Right_SpriteRenderer = Kit.Add<SpriteRenderer> (Kit.Obj ("Right_Arm", group.transform));

		// HP, barrier and the floating texts
		Player_Hpbar_Script hp = b.Player_Hp = Kit.Add<Player_Hpbar_Script> (body);
		hp.Canvas_Parent_Obj = b.Canvas_Parent;
		hp.Barrier_Prefab = Bar ("Barrier_Bar");
		hp.HealthBar_Controll = Kit.Add<Image> (Kit.Obj ("Player_HpBar", ui));
		hp.HealthBar_Controll_Shadow = Kit.Add<Image> (Kit.Obj ("Player_HpBar_Shadow", ui));
		hp.Health_Text = Kit.Text ("Player_Health_Text", ui);
		// Ten entries cycle through the four gear parts by i % 4: body, armor, shield, sword,
		// body, armor, shield, sword, body, armor.
		hp.Unit_Obj = Kit.Array_Of (10, i => parts[i % parts.Length]);
		hp.Damage_Text_Prefab = Float_Text ("Player_Damage_Text", _HpText.Damage);
		hp.Potion_Text_Prefab = Float_Text ("Player_Potion_Text", _HpText.Potion);
		hp.Barrier_Text_Prefab = Float_Text ("Player_Barrier_Text", _HpText.Barrier);
		hp.Miss_Text_Prefab = Float_Text ("Player_Miss_Text", _HpText.Barrier);
		hp.Death_Blood_Prefab = Effect ("Player_Death_Blood", 1);
		hp.Player_Ani = ani;
		b.Fill_Later (hp);

		// auto attack while running
		Player_AttackTable_Script attack = b.Player_Attack = Kit.Add<Player_AttackTable_Script> (body);
		attack.Attack_Position = Kit.Obj ("Attack_Position", body.transform);
		// Three afterimages, Afterimage_0 to Afterimage_2, each ending after 0.3 seconds.
		attack.Afterimage_Prefab = Kit.Array_Of (3, i => Effect ("Afterimage_" + i, 0.3f));
		attack.AttackSpirit_Prfefab = Kit.Array_Of (3, i => Attack_Prefab ("Attack_Spirit_" + i, _PlayerAttack_Type.Skill_No0));
		attack.Attack_of_beginner = Attack_Prefab ("Attack_of_beginner", _PlayerAttack_Type.Skill_No6);
		attack.Attack_of_beginner_Serve = Effect ("Attack_of_beginner_Serve", 0.5f);
		attack.Shadow_in_the_heavens = Attack_Prefab ("Shadow_in_the_heavens", _PlayerAttack_Type.Skill_No6);
		b.Fill_Later (attack);

		// This target is set in Boss, once the boss body exists.
		Entire_AutoLook look = Kit.Add<Entire_AutoLook> (body);
		look.Enum_Look = _Look.Trace;
		look.Enum_Unit = _Unit.Own;
	}

	// The boss root walks the path; its child "Boss_Colider" is hit, looks at the hero and casts the skills.
	static void Boss (Battle b, Transform ui) {
		GameObject root = b.Boss_Root = Kit.Obj ("Boss_Obj_Group");
		root.tag = "Enemy_Line";
		Kit.Add<Collider> (root).radius = 0.15f;
		GameObject body = b.Boss_Colider = Kit.Obj ("Boss_Colider", root.transform);
		body.tag = "Enemy_Tag";
		// The boss body's radius is 0.6, twice the hero body's 0.3.
		Kit.Add<CapsuleCollider> (body).radius = 0.6f;
		Animator ani = Kit.Add<Animator> (body);
		GameObject sprite = Sprite_Child ("Boss_Body", body.transform);

		Entire_Enemy_Move move = b.Boss_Move = Kit.Add<Entire_Enemy_Move> (root);
		move.Enum_Stage = (_Stage)b.Stage;
		move.Enum_Unit = _Unit.Boss;
		move.StageBoss_Speed = 1;
		move.StageBoss_DriTime = 3;
		move.Boss_MaxSpeed = 1.2f;
		move.Boss_Ani = ani;

		Enemy_Hpbar_Script hp = b.Boss_Hp = Kit.Add<Enemy_Hpbar_Script> (body);
		hp.Enum_Unit = _Unit.Boss;
		hp.Canvas_Parent_Obj = b.Canvas_Parent;
		hp.HpBar_Prefab = Bar ("Boss_Bar");
		hp.HpBar_Distance = 1;
		hp.HpBar_UI_Controll = Kit.Add<Image> (Kit.Obj ("Boss_HpBar", ui));
		hp.HpBar_UI_Controll_Shadow = Kit.Add<Image> (Kit.Obj ("Boss_HpBar_Shadow", ui));
		hp.Health_Text = Kit.Text ("Boss_Health_Text", ui);
		hp.Enemy_Defense_Text = Kit.Text ("Boss_Defense_Text", ui);
		// Health and defense come from Stage_Table for this stage number.
		hp.Health_MaxVal = Stage_Table.Boss_Health (b.Stage);
		hp.Enemy_Defense = Stage_Table.Boss_Defense (b.Stage);
		// All ten entries point at the single boss body sprite.
		hp.Unit_Obj = Kit.Array_Of (10, i => sprite);
		hp.Damage_Text_Prefab = Float_Text ("Boss_Damage_Text", _HpText.Damage);
		hp.Big_Text_Prefab = Float_Text ("Boss_Critical_Text", _HpText.Damage);
		hp.Potion_Text_Prefab = Float_Text ("Boss_Potion_Text", _HpText.Potion);
		hp.Death_Blood_Prefab = Effect ("Boss_Death_Blood", 1);
		hp.Death_Cloud_Prefab = Effect ("Boss_Death_Cloud", 1);
		hp.Boss_Ani = ani;
		b.Fill_Later (hp);

		Entire_AutoLook look = Kit.Add<Entire_AutoLook> (body);
		look.Enum_Look = _Look.Trace;
		look.Enum_Unit = _Unit.Boss;
		look.Target_Pos = b.Player_Colider.transform;
		// The hero's look target could not be set in Hero because the boss body did not exist yet.
		b.Player_Colider.GetComponent<Entire_AutoLook> ().Target_Pos = body.transform;

		// the skill table sits on a child of the body: skills reach the body (HP, collider) as its parent
		// and the walking root as the parent's parent
		Boss_SkillTable_Script skill = b.Boss_Skill = Kit.Add<Boss_SkillTable_Script> (Kit.Obj ("Boss_Skill", body.transform));
		skill.Enum_Unit = _Unit.Boss;
		skill.Boss_Colider = body;
		skill.Player_Colider = b.Player_Colider;
		skill.Map_Tile = b.Path;
		skill.Entire_Enemy_Move = move;
		skill.Enemy_Hpbar_Script = hp;
		skill.Entire_AutoLook = look;
		skill.Boss_Ani = ani;
		// If the field is empty, Fill makes nine blank voice clips.
		b.Fill_Later (skill, "Boss_Voice_Sound", 9);
	}

	// Potion and mastery skill buttons, and the combo counter.
	static void Potion_And_Skill (Battle b, Transform ui) {
		b.PlayEtc_Obj = Kit.Obj ("PlayEtc", ui);
		PlayEtc_Pot_Com_Ski_Script etc = b.PlayEtc = Kit.Add<PlayEtc_Pot_Com_Ski_Script> (b.PlayEtc_Obj);
		Transform t = b.PlayEtc_Obj.transform;
		etc.Player_HpObj = b.Player_Colider;
		etc.Player_Move_Obj = b.Player_Obj_Group;
		etc.Skill_Attack_RefScript = b.Player_Attack;
		etc.Skill_Barrier_RefScript = b.Player_Hp;
		// The potion's count text and cooldown image are children of its button, which calls
		// etc.Potion_Button.
		Button potion = Kit.Button ("Potion_Button", t, etc, "Potion_Button");
		etc.Poiton_NumText = Kit.Text ("Potion_Number", potion.transform);
		etc.Potion_Controll = Kit.Add<Image> (Kit.Obj ("Potion_Cooldown", potion.transform));
		Button skill = Kit.Button ("Skill_Button", t, etc, "Skill_Button");
		// The skill icon is the button's own Image, which Kit.Button added.
		etc.Skill_Icon = skill.GetComponent<Image> ();
		etc.Skill_Controll = Kit.Add<Image> (Kit.Obj ("Skill_Cooldown", skill.transform));
		etc.Player_Potion_Base_Prefab = Follow_Effect ("Potion_Effect", 5);
		etc.Skill_No2_Prefab = Follow_Effect ("Skill_No2", 1);
		etc.Skill_No3_Prefab = Engine.Prefab ("Skill_No3_Mark");
		etc.Skill_No3_Departure_Prefab = Effect ("Skill_No3_Departure", 0.5f);
		etc.Skill_No3_Arrival_Prefab = Effect ("Skill_No3_Arrival", 0.5f);
		etc.Skill_No4_Prefab = Follow_Effect ("Skill_No4", 1);
		// A seconds value of 0 makes Follow_Effect skip Effect, so this prefab gets no
		// SpriteRenderer and no self-destroy timer.
		etc.Skill_No5_Prefab = Follow_Effect ("Skill_No5", 0);
		// The combo counter starts hidden.
		etc.Combo_NumObj = Kit.Obj ("Combo", t, false);
		etc.Combo_NumText = Kit.Text ("Combo_Number", etc.Combo_NumObj.transform);
		b.Fill_Later (etc);
	}

	// Game_RewardObj: PlayReward's result box, shown at the end; Main_Move leaves it.
	static void Result (Battle b, Transform ui) {
		// The result holder starts hidden.
		b.Game_RewardObj = Kit.Obj ("Game_RewardObj", ui, false);
		PlayReward reward = b.Reward = Kit.Add<PlayReward> (b.Game_RewardObj);
		reward.Stage_Number = b.Stage;
		reward.PlayManager = b.PlayManager;
		reward.PlayEtc_Pot_Com_Ski_Script = b.PlayEtc;
		reward.Player_Hpbar_Script = b.Player_Hp;
		// The damage source list has a single entry, the boss's HP script.
		reward.Enemy_Total_Damage = new Enemy_Hpbar_Script[] { b.Boss_Hp };
		reward.Original_Boss_Name = b.PlayManager.BossName_Text;
		reward.Result_Box = Kit.Obj ("Result_Box", b.Game_RewardObj.transform);
		reward.Result_Box_ani = Kit.Add<Animator> (reward.Result_Box);
		Kit.Button ("Main_Move", reward.Result_Box.transform, reward, "Main_Move");
		// Three texts named Record_Title_0 to Record_Title_2 go in the result box.
		reward.Record_Text_Array = Kit.Array_Of (3, i => Kit.Text ("Record_Title_" + i, reward.Result_Box.transform));
		reward.Door_Obj = b.Door_Obj;
		reward.Door_Ani = b.PlayManager.Door_Ani;
		reward.Loading_Text = b.PlayManager.Loading_Text;
		b.Fill_Later (reward, "ResultBoxSprite", 2, "ResultTextSprite", 2, "Rank_Sprite", 6);
	}

	// Stage 0: a training boss that stands still, the pointed tiles, the talk and the three attacks.
	public static void Tutorial (Battle b) {
		// The boss is placed first because the attack prefabs below copy this position when they
		// are made.
		b.Boss_Root.transform.position = new Vector3 (0, 0.5f, 0);
		// A speed of 0 keeps the training boss from walking.
		b.Boss_Move.StageBoss_Speed = 0;
		// its own skill table stays idle: the tutorial throws the attacks
		b.Boss_Skill.Enum_Unit = _Unit.Own;

		Tutorial_Script tutorial = Kit.Add<Tutorial_Script> (b.PlayManager_Obj);
		tutorial.Player_Obj = b.Player_Obj_Group;
		tutorial.Player_AttackTable = b.Player_Colider;
		tutorial.WayPoint_Top_Script = b.Path;
		tutorial.Talk_Box_Script = b.Talk_Box;
		tutorial.Point_Prefab = Engine.Prefab ("Tutorial_Point");
		// The pointer prefab's animator sits on its child, Point_Ani.
		Kit.Add<Animator> (Kit.Obj ("Point_Ani", tutorial.Point_Prefab.transform));
		// The three attacks are hidden root objects built at the boss's spot, each homing on the
		// hero for 10 damage.
		tutorial.Boss_Attack_Prefab = Kit.Array_Of (3, i => {
			GameObject go = Kit.Obj ("Tutorial_Attack_" + i, null, false);
			go.transform.position = b.Boss_Root.transform.position;
			Kit.Add<Collider> (go).radius = 0.2f;
			Boss_SkillPrefab_Script shot = Kit.Add<Boss_SkillPrefab_Script> (go);
			shot.Skill_TargetType = _Skill_Target.Player;
			shot.Skill_MoveType = _Skill_Move.Guided;
			shot.Skill_Guided_Value = 5;
			shot.Skill_Speed = 3;
			shot.Skill_Damage = 10;
			// These limits equal the camera's half width and half height set in Common.
			shot.DeadLimit = new Vector2 (6.4f, 3.6f);
			shot.PlayerHit_Healt_Prfeab = Kit.Array_Of (3, k => Effect ("Player_Hit_" + k, 0.5f));
			shot.PlayerHit_Barrier_Prefab = Effect ("Barrier_Hit", 0.5f);
			return go;
		});
	}

	// Fills what each script left plain, after the stage's parts are laid.
	public static void Finish (Battle b) {
		// Talk box wiring is done here rather than in Common, after the stage parts are laid.
		b.Talk_Box.Player_Obj = b.Player_Obj_Group;
		b.Talk_Box.Boss_Obj = b.Boss_Root;
		b.Talk_Box.Talk_Prefab = Engine.Prefab ("Talk_Box");
		Kit.Add<Image> (b.Talk_Box.Talk_Prefab);
		Kit.Text ("TalkText", b.Talk_Box.Talk_Prefab.transform);
		b.Talk_Box.TalkBox_Sprite = Kit.Array_Of (4, i => Kit.Asset<Sprite> ("TalkBox_Sprite_" + i));
		// a stage's bubbles close after a while; the tutorial keeps its one bubble
		if (b.Stage > 0) Kit.Add<AniClose_Script> (b.Talk_Box.Talk_Prefab).Ani_Time = 4;
		// Values the stage parts set, such as Skill_Prefab, count as already set, so Fill keeps
		// them.
		foreach (KeyValuePair<Component, object[]> p in b.To_Fill) Kit.Fill (p.Key, p.Value);

		// over the battle: the result with its popups, the revive popup, the pause screen, the door
		Kit.Cover (b.Game_RewardObj);
		// Here the cover moves the popup's parent, its holder, to the end of that holder's own
		// parent.
		Kit.Cover (b.Reward.Popup_Obj, b.Reward.Popup_Obj.transform.parent.gameObject);
		Kit.Cover (b.PlayManager.Restart_Popup_Obj);
		Kit.Cover (b.PlayManager.Option_Obj);
		Kit.Cover (b.Door_Obj);
	}

	// Prefabs: an effect that ends by itself, one that follows the hero, a floating text, an HP bar, a hero's shot.
	public static GameObject Effect (string name, float seconds) {
		// Every Effect carries a SpriteRenderer and a Time_Destory_Script set to the given
		// seconds.
		GameObject go = Engine.Prefab (name);
		Kit.Add<SpriteRenderer> (go);
		Kit.Add<Time_Destory_Script> (go).Destory_Time = seconds;
		return go;
	}

	public static GameObject Follow_Effect (string name, float seconds) {
		// A positive seconds value, such as the potion's 5, builds a timed Effect; otherwise the
		// bare prefab is used.
		GameObject go = seconds > 0 ? Effect (name, seconds) : Engine.Prefab (name);
		Kit.Add<Boss_SkillEffect_Script> (go);
		return go;
	}

	public static GameObject Float_Text (string name, _HpText kind) {
		GameObject go = Engine.Prefab (name);
		Kit.Add<Text> (go);
		// The text kind chooses what this floating text shows, such as damage or potion.
		Kit.Add<Effect_Text_Script> (go).Enum_HpText = kind;
		return go;
	}

	public static GameObject Bar (string name) {
		GameObject go = Engine.Prefab (name);
		// Each bar's fill Image sits on a child named HpBar_Controll.
		Kit.Add<Image> (Kit.Obj ("HpBar_Controll", go.transform));
		return go;
	}

	public static GameObject Attack_Prefab (string name, _PlayerAttack_Type type) {
		GameObject go = Engine.Prefab (name);
		go.tag = "Player_Weapon";
		Kit.Add<Collider> (go).radius = 0.2f;
		Kit.Add<SpriteRenderer> (go);
		Player_AttackPrefab_Script shot = Kit.Add<Player_AttackPrefab_Script> (go);
		shot.PlayerAttack_Type = type;
		shot.Attack_Speed = 8;
		shot.Attack_Hp = 1;
		// The offset effect and the three hit effects take the shot's name with _Offset and _Hit_0
		// to _Hit_2 added.
		shot.Offset_Prefab = Effect (name + "_Offset", 0.5f);
		shot.BossHit_Prefab = Kit.Array_Of (3, i => Effect (name + "_Hit_" + i, 0.5f));
		return go;
	}

	static GameObject Sprite_Child (string name, Transform parent) {
		// Shared by the hero's gear and the boss body: a child object drawn with a SpriteRenderer.
		GameObject go = Kit.Obj (name, parent);
		Kit.Add<SpriteRenderer> (go);
		return go;
	}
}
