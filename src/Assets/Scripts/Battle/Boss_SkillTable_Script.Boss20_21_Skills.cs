/*
 * Boss 20 and 21 attack patterns for the boss skill table. Each skill method checks the shared
 * Skill_Rate_Time cooldown against Time.timeSinceLevelLoad, pushes it forward by Skill_Rate_Val,
 * and then spawns projectiles. Boss20_Skill_5 and Boss21_Skill_2 hand off to coroutines for timed
 * sequences. Boss20_Skill_5 also drives itself through InvokeRepeating helpers, and those are
 * stopped by name or by a bare CancelInvoke. The skills share the fields Weapon_Position,
 * Skill_Dir_Qua and Skill_Instantiate, so one skill's writes are seen by the next one that reads
 * them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Boss_SkillTable_Script : MonoBehaviour {
	private void Boss20_Skill_4() {
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
		Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
		// The shared Skill_EngleVal sets the z rotation of every shot in this volley. Each shot's
		// final rotation is the boss rotation multiplied by this offset.
		Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
        // Five spawn points are used, at x = -2, -1, 0, 1 and 2 with y = -0.5. Each point is
        // rotated by the collider's local rotation and added to the boss position. Each point gets
        // one Skill_Prefab[5] and one Skill_Prefab_Copy. Skill_Instantiate is overwritten each
        // time, so afterwards it refers only to the last copy.
        Weapon_Position = new Vector3(-2f, -0.5f, 0);
        Instantiate(Skill_Prefab[5], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        Weapon_Position = new Vector3(-1f, -0.5f, 0);
        Instantiate(Skill_Prefab[5], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        Weapon_Position = new Vector3(0, -0.5f, 0);
        Instantiate(Skill_Prefab[5], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        Weapon_Position = new Vector3(1f, -0.5f, 0);
        Instantiate(Skill_Prefab[5], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        // The last assignment leaves Weapon_Position at (2, -0.5, 0). Methods that read it later,
        // such as Boss20_Skill_5_3, use that value unless something else sets it.
        Weapon_Position = new Vector3(2f, -0.5f, 0);
        Instantiate(Skill_Prefab[5], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
		}
	}

    private void Boss20_Skill_5() {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The cooldown is pushed forward before the coroutine starts, so later calls during
            // the sequence skip it until Skill_Rate_Val has passed.
            StartCoroutine(IEnum_Boss20_Skill_5());
        }
    }
    private IEnumerator IEnum_Boss20_Skill_5() {
        // Normal movement is suspended by stopping Direction_Time, zeroing Direction_Random and
        // clearing both paths. The cleared paths matter later, because Boss20_Skill_5_2 waits
        // until both are assigned again.
        Entire_Enemy_Move.CancelInvoke("Direction_Time");
        Entire_Enemy_Move.Direction_Random = 0;
        Entire_Enemy_Move.Path_Advance = null;
        Entire_Enemy_Move.Path_Backward = null;
        Entire_AutoLook.enabled = false;
        Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = false;
        // Each burst runs for two seconds. Boss20_Skill_5_1 moves the parent down, and
        // Boss20_Skill_5_3 fires every 0.05 s. Auto-look is off during a burst and on during the
        // two-second pause after it.
        InvokeRepeating("Boss20_Skill_5_1", 0.1f, 0.015f);
        InvokeRepeating("Boss20_Skill_5_3", 0.1f, 0.05f);
        yield return new WaitForSeconds(2f);
        CancelInvoke("Boss20_Skill_5_1");
        CancelInvoke("Boss20_Skill_5_3");
        // After the first burst the parent jumps to a random x between -2 and 8.1 at y = 5. The
        // second burst then starts from there.
        float Random_Pos = Random.Range(-2f, 8.1f);
        Transform_This_Obj.parent.transform.position = new Vector3(Random_Pos, 5f, -0.2f);
        Entire_AutoLook.enabled = true;
        yield return new WaitForSeconds(2f);
        InvokeRepeating("Boss20_Skill_5_1", 0.1f, 0.015f);
        InvokeRepeating("Boss20_Skill_5_3", 0.1f, 0.05f);
        Entire_AutoLook.enabled = false;
        yield return new WaitForSeconds(2f);
        CancelInvoke("Boss20_Skill_5_1");
        CancelInvoke("Boss20_Skill_5_3");
        Random_Pos = Random.Range(-2f, 8.1f);
        // The second jump uses the same random x range but y = -5.
        Transform_This_Obj.parent.transform.position = new Vector3(Random_Pos, -5f, -0.2f);
        Entire_AutoLook.enabled = true;
        yield return new WaitForSeconds(2f);
        InvokeRepeating("Boss20_Skill_5_1", 0.1f, 0.015f);
        InvokeRepeating("Boss20_Skill_5_3", 0.1f, 0.05f);
        Entire_AutoLook.enabled = false;
        yield return new WaitForSeconds(2f);
        CancelInvoke("Boss20_Skill_5_1");
        CancelInvoke("Boss20_Skill_5_3");
        // The parent's local position and rotation are reset, and the grandparent is placed at
        // (-1.5, -1, -0.2). Boss20_Skill_5_2 then moves that grandparent.
        Transform_This_Obj.parent.transform.localPosition = Vector3.zero;
        Transform_This_Obj.parent.transform.localRotation = Quaternion.identity;
        Transform_This_Obj.parent.transform.parent.transform.position = new Vector3(-1.5F, -1, -0.2F);
        yield return new WaitForSeconds(1f);
        InvokeRepeating("Boss20_Skill_5_2", 0f, 0.03f);
    }
    private void Boss20_Skill_5_1() {
        // Translate uses the parent's own axes, so the boss moves along its local down direction,
        // 6.5 × Time.deltaTime per call.
        Transform_This_Obj.parent.Translate(Vector3.down * 6.5f * Time.deltaTime);
    }
    private void Boss20_Skill_5_2() {
        // While both paths are still null, the grandparent drifts down and Fixed_Bool is set to
        // true. If only one path is set, neither branch runs and the method simply waits.
        if ((Entire_Enemy_Move.Path_Advance == null) && (Entire_Enemy_Move.Path_Backward == null)) {
            Transform_This_Obj.parent.transform.parent.Translate(Vector3.down * 1f * Time.deltaTime);
            Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = true;
        }
        else if ((Entire_Enemy_Move.Path_Advance != null) && (Entire_Enemy_Move.Path_Backward != null)) {
            Entire_AutoLook.enabled = true;
            Entire_Enemy_Move.CancelInvoke("Direction_Time");
            Entire_Enemy_Move.InvokeRepeating("Direction_Time", 0, Entire_Enemy_Move.StageBoss_DriTime);
            // A CancelInvoke with no name stops every Invoke on this component, including this
            // repeating method. The next cooldown-gated skill call can then run again.
            CancelInvoke();
        }
    }
    private void Boss20_Skill_5_3() {
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
    }

    private void Boss21_1_Skill_1() {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            // This spawns from the Boss_Colider transform's position and rotation rather than this
            // object's.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Boss_Colider.transform.position + Transform_Boss_Colider.localRotation * Weapon_Position, Boss_Colider.transform.rotation * Skill_Dir_Qua) as GameObject;
        }
    }

    private void Boss21_Skill_1() {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Two different lane indices from 0–7 are drawn. The second is rerolled until it
            // differs from the first, so two distinct tiles are always hit.
            int[] Random_Pos = new int[2];
            int Temp_TileNum = 0;
            Random_Pos[0] = Random.Range(0, 8);
            Random_Pos[1] = Random.Range(0, 8);
            while (Random_Pos[0] == Random_Pos[1]) {
                Random_Pos[1] = Random.Range(0, 8);
            }
            for (int i = 0; i < 2; i++) {
                // Each lane maps to tile 2 × index + 1, for example index 3 → tile 7. Only odd
                // Move_Tile_Num entries from 1 to 15 are used.
                if (Random_Pos[i] == 0) {
                    Temp_TileNum = 1;
                } else if (Random_Pos[i] == 1) {
                    Temp_TileNum = 3;
                } else if (Random_Pos[i] == 2) {
                    Temp_TileNum = 5;
                } else if (Random_Pos[i] == 3) {
                    Temp_TileNum = 7;
                } else if (Random_Pos[i] == 4) {
                    Temp_TileNum = 9;
                } else if (Random_Pos[i] == 5) {
                    Temp_TileNum = 11;
                } else if (Random_Pos[i] == 6) {
                    Temp_TileNum = 13;
                } else if (Random_Pos[i] == 7) {
                    Temp_TileNum = 15;
                }
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
            }
        }
    }

    private void Boss21_Skill_2() {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {
            // The cooldown is checked here but set inside the coroutine. StartCoroutine runs code
            // up to the first yield at once, so it is already updated before this method returns.
            StartCoroutine(IEnum_Boss21_Skill_2());
        }
    }
    private IEnumerator IEnum_Boss21_Skill_2() {
        Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
        int[] Random_Pos = new int[2];
        int Temp_TileNum = 0;
        Random_Pos[0] = Random.Range(0, 8);
        Random_Pos[1] = Random.Range(0, 8);
        while (Random_Pos[0] == Random_Pos[1]) {
            Random_Pos[1] = Random.Range(0, 8);
        }
        for (int i = 0; i < 2; i++) {
            if (Random_Pos[i] == 0) {
                Temp_TileNum = 1;
            } else if (Random_Pos[i] == 1) {
                Temp_TileNum = 3;
            } else if (Random_Pos[i] == 2) {
                Temp_TileNum = 5;
            } else if (Random_Pos[i] == 3) {
                Temp_TileNum = 7;
            } else if (Random_Pos[i] == 4) {
                Temp_TileNum = 9;
            } else if (Random_Pos[i] == 5) {
                Temp_TileNum = 11;
            } else if (Random_Pos[i] == 6) {
                Temp_TileNum = 13;
            } else if (Random_Pos[i] == 7) {
                Temp_TileNum = 15;
            }
            // Skill_Prefab[2] goes on the two chosen tiles first. After 0.7 s, Skill_Prefab_Copy
            // instances are placed on the same tiles.
            Skill_Instantiate = Instantiate(Skill_Prefab[2], Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
        }
        yield return new WaitForSeconds(0.7f);
        GameObject[] Temp_Instantiate = new GameObject[2];
        // The tile mapping is repeated with the same Random_Pos, so the second spawns land exactly
        // where the first ones did.
        for (int i = 0; i < 2; i++) {
            if (Random_Pos[i] == 0) {
                Temp_TileNum = 1;
            } else if (Random_Pos[i] == 1) {
                Temp_TileNum = 3;
            } else if (Random_Pos[i] == 2) {
                Temp_TileNum = 5;
            } else if (Random_Pos[i] == 3) {
                Temp_TileNum = 7;
            } else if (Random_Pos[i] == 4) {
                Temp_TileNum = 9;
            } else if (Random_Pos[i] == 5) {
                Temp_TileNum = 11;
            } else if (Random_Pos[i] == 6) {
                Temp_TileNum = 13;
            } else if (Random_Pos[i] == 7) {
                Temp_TileNum = 15;
            }
            Temp_Instantiate[i] = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
            Temp_Instantiate[i].GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
            if (i == 0) {
                // Each laser targets a fixed grandchild: child path 0/0/1/0 for the first and
                // 0/0/2/0 for the second. GetChild throws if the boss hierarchy lacks these
                // indices.
                Temp_Instantiate[i].GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.transform;
            } else if (i == 1) {
                Temp_Instantiate[i].GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).gameObject.transform;
            }
            Temp_Instantiate[i].GetComponent<Entire_Enemy_Move>().Random_Speed = 1;
        }
        yield return new WaitForSeconds(0.5f);
        // After 0.5 s every Invoke on each spawned mover is cancelled. This halts whatever
        // repeating movement those instances started.
        for (int i = 0; i < 2; i++) {
            Temp_Instantiate[i].GetComponent<Entire_Enemy_Move>().CancelInvoke();
        }
    }

	private void Boss21_Skill_3() {
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
		Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
		Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
		// Weapon_Position is used here directly as a world position with identity rotation, not as
		// an offset from the boss.
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Weapon_Position, Quaternion.identity) as GameObject;
		}
	}

	private void Boss21_Skill_4() {
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
		Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
		// The integer Random.Range excludes its upper bound, so the angle is a whole degree from 0
		// to 359.
		Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
		Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Boss_GameObj = Transform_This_Obj.parent;
		// The integer range gives a speed of 3 or 4.
		Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(3, 5);
		}
	}
}
