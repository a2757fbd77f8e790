// Enums shared by the whole game.

// Stage: the value is the stage number ((int)Enum_Stage picks stage name, boss name and talk lines).
public enum _Stage {
	Stage_0 = 0,	// tutorial map (KillBoss2_Play_Stage0, a loop of 20 tiles)
	Stage_1, Stage_2, Stage_3, Stage_4, Stage_5, Stage_6, Stage_7,
	Stage_8, Stage_9, Stage_10, Stage_11, Stage_12, Stage_13, Stage_14,
	Stage_15, Stage_16, Stage_17, Stage_18, Stage_19, Stage_20, Stage_21,
	// other names the scripts use for the tutorial map: same value
	Tutorial = Stage_0,	// Talk_Box_Script
	NoTAG = Stage_0,	// WayPoint_Top_Script (Tile_Create)
	Not_Use = Stage_0	// Entire_Player_Move (start tile)
}

// Boss kind: picks the skill table.
public enum _Boss {
	Boss_1, Boss_2, Boss_3, Boss_4, Boss_5, Boss_6, Boss_7,
	Boss_8, Boss_9, Boss_10, Boss_11, Boss_12, Boss_13, Boss_14,
	Boss_15, Boss_16, Boss_17, Boss_18, Boss_19, Boss_20, Boss_21
}

// Creature kind.
public enum _Unit {
	Boss, Monster, Etc_Ene, Own
}

// Item number: the value indexes the item prefab arrays (saved as "No_k").
public enum WeaponName {
	No_1 = 0, No_2, No_3, No_4, No_5, No_6, No_7, No_8, No_9, No_10, No_11, No_12,
	No_13, No_14, No_15, No_16, No_17, No_18, No_19, No_20, No_21, No_22, No_23,
	No_24, No_25, No_26, No_27, No_28, No_29, No_30, No_31, No_32, No_33, No_34,
	No_35, No_36, No_37, No_38, No_39, No_40, No_41, No_42, No_43, No_44, No_45,
	No_46, No_47, No_48, No_49, No_50, No_51, No_52, No_53, No_54, No_55
}

// Item grade: (int)Grade + 23 is the grade name.
// Saves hold Grade.ToString(): the real name comes first, the alias after.
public enum WeaponGrade {
	Common = 0, Rare, Unique, Legendary,
	Normal = Common		// alias used by Item.cs, Reward_Slot.cs
}

// Item part: saves hold Type.ToString() ("Sword", "Shield", "Armor"), aliases after.
public enum WeaponType {
	Sword = 0, Shield, Armor, Etc,
	Melee = Sword,		// alias used by ItemDetail.cs
	Weapon = Sword		// alias used by Reward_Slot.cs
}

// Weapon family.
public enum WeaponSort {
	Sword, Spear, Ax
}

// Reward kind: (int)Etc - 1 + 28 is the potion / gold / dia name.
public enum Etc_Type {
	Weapon = 0, Potion, Gold, Dia
}

// Player attack style (from the equipped sword).
public enum _WeaponType {
	Type_Sword, Type_Spear, Type_Ax
}

// Stage feature.
public enum _Stag_Feature {
	Smog, DayNight, Slow, Thorn, Bridge
}

// Floating text kind.
public enum _HpText {
	Damage, Potion, Barrier
}

// Player skill prefab kind.
public enum _PlayerAttack_Type {
	Skill_No0, Skill_No6
}

// Look mode: own direction or trace a target.
public enum _Look {
	Own, Trace
}
