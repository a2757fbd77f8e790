using UnityEngine;

// Each scene the game loads, by the name its Application.LoadLevel calls use.
public static class Scenes {
	public static void Register () {
		Engine.Scenes["KillBoss2_Main"] = Main_Scene.Build;
		Engine.Scenes["KillBoss2_ItemStore"] = ItemStore_Scene.Build;
		Engine.Scenes["KillBoss2_CashStore"] = CashStore_Scene.Build;
		Engine.Scenes["KillBoss2_Achievment"] = Achievment_Scene.Build;
		Engine.Scenes["KillBoss2_Characteristic"] = Characteristic_Scene.Build;
		Engine.Scenes["KillBoss2_Inventory"] = Inventory_Scene.Build;
		for (int n = 0; n <= 21; n++) {
			int stage = n;
			Engine.Scenes["KillBoss2_Play_Stage" + n] = () => Battle_Scene.Build (stage);
		}
		// Script execution order, as the project settings would set it.
		Engine.Script_Order[typeof (ItemDetail)] = -1;
		Engine.Script_Order[typeof (Character_Slot)] = -1;
		Engine.Script_Order[typeof (Entire_Player_Move)] = -1;
		Engine.Script_Order[typeof (Entire_Enemy_Move)] = -1;
	}
}
