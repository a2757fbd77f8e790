/*
 * Adds the stage 6 to 11 boss attack patterns to Boss_SkillTable_Script, and each pattern is meant
 * to be called repeatedly. Almost every pattern is gated by the shared Skill_Rate_Time field,
 * which is pushed forward by Skill_Rate_Val each time it fires, so a volley spawns at most once
 * per interval no matter how often the method is called. Volleys clone Skill_Prefab_Copy either at
 * a weapon offset from this object (Weapon_Position rotated by the boss collider, aimed by
 * Skill_Dir_Qua) or at map tiles from Map_Tile.Move_Tile_Num, sometimes after per-tile delays run
 * as coroutines. Skill_Dir_Qua, Weapon_Position and Skill_Instantiate are class fields shared by
 * all patterns, so a value one pattern writes is what the next one reads. Two patterns
 * (Boss6_Skill_4 and Boss8_Skill_1) take over Entire_Enemy_Move and Entire_AutoLook for a timed
 * sequence and hand movement back at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Boss_SkillTable_Script : MonoBehaviour
{
	//6스테이지 보스
	private void Boss6_Skill_3()
	{
		// Strict comparison: with Skill_Rate_Val 4 and a volley at 10.0 s, the next one fires on
		// the first call after 14.0 s, not at exactly 14.0.
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			// The next allowed time is set before any spawning, so later calls in the same
			// interval do nothing even though the coroutines below are still pending.
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Each of the 22 tiles gets its own delay between 0 and 6 seconds, so drops are
            // scattered over six seconds. If Skill_Rate_Val is under 6, drops from consecutive
            // volleys overlap. Tile 45 must exist in Move_Tile_Num.
            float Skill_Rand_Time = Random.Range(0.0f, 6.0f);
            StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 1));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 4));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 6));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 8));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 11));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 13));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 15));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 17));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 18));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);  
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 20));
            Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 23));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 26));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 28));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 29));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 30));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f); 
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 32));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 35));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 38));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 40));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 41));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f); 
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 43));
			Skill_Rand_Time = Random.Range(0.0f, 6.0f);
			StartCoroutine(IEnum_Boss6_Skill_3(Skill_Rand_Time, 45));
		}
	}

	/// <summary>
	/// Skill_Prefab_Copy is read after the wait, not when the coroutine is scheduled, so a prefab
	/// change during the delay changes what drops.
	/// </summary>
	private IEnumerator IEnum_Boss6_Skill_3(float Temp_Float, int Temp_TileNum)
	{
		yield return new WaitForSeconds(Temp_Float);

		// Skill_Instantiate is overwritten by every spawn and only ever holds the latest clone.
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position, Quaternion.identity) as GameObject;
	}

	private void Boss6_Skill_4()
	{
		// These two speeds are forced back to 1.0 on every call, before the rate gate, so they
		// hold even between volleys.
		if (Entire_Enemy_Move.Stop_Speed != 1)
		{
			Entire_Enemy_Move.Stop_Speed = 1.0f;
		}
		if (Entire_Enemy_Move.TrapMove_Speed != 1)
		{
			Entire_Enemy_Move.TrapMove_Speed = 1.0f;
		}

		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// The integer Random.Range excludes its upper bound, so the hold time is 2, 3 or 4
			// seconds.
			StartCoroutine(IEnum_Boss6_Skill_4(Random.Range(2, 5))); //2, 4
		}
	}

	/// <summary>
	/// Fixed waits total 3.59 s plus Temp_Float, so a run lasts about 5.6 to 7.6 s. Keep
	/// Skill_Rate_Val longer than that: a second run started earlier would snapshot the 2.5 speed
	/// and the raised bar offset as the values to restore.
	/// </summary>
	private IEnumerator IEnum_Boss6_Skill_4(float Temp_Float)
	{
		// These snapshots are what the end of the sequence restores.
		float Boss_Speed_Copy = Entire_Enemy_Move.Random_Speed;
		float Boss_DriTime_Copy = Entire_Enemy_Move.StageBoss_DriTime;
        Vector3 Boss_HpBar_Distance = Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3;

		// Stops the repeating direction changes and autolook so the wind-up keeps a fixed heading.
		Entire_Enemy_Move.CancelInvoke("Direction_Time");
		Entire_Enemy_Move.Random_Speed = 2.5f;
		Entire_Enemy_Move.Direction_Random = 0;
		Entire_AutoLook.enabled = false;
		yield return new WaitForSeconds(1.283f);

        // While the collider is off, the hp bar is drawn at (0,10,0). Both are restored together
        // right after the projectile spawns.
        Boss_Colider.GetComponent<CapsuleCollider>().enabled = false;
        Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3 = new Vector3(0,10,0);
        yield return new WaitForSeconds(0.3f);

		// Chooses a nonzero Direction_Random for the hold phase.
		Boss6_Skill_4_1();
		yield return new WaitForSeconds(Temp_Float); //2, 4
		// Both animator bools are only set to true here.
		Boss_Ani.SetBool("Boss_Skill_4_1", true);
		yield return new WaitForSeconds(0.667f);
		Boss_Ani.SetBool("Boss_Skill_4_2", true);
		yield return new WaitForSeconds(0.5f);

		// Unlike the other patterns, the spawn is oriented by this object's localRotation, not its
		// world rotation.
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.localRotation * Skill_Dir_Qua) as GameObject;
		Entire_Enemy_Move.Direction_Random = 0;

        Boss_Colider.GetComponent<CapsuleCollider>().enabled = true;
        Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3 = Boss_HpBar_Distance;
        yield return new WaitForSeconds(0.84f);

		// Restarts Direction_Time after 0.1 s at the saved interval. CancelInvoke runs first so
		// two repeating schedules never stack.
		Entire_Enemy_Move.Random_Speed = Boss_Speed_Copy;
		Entire_Enemy_Move.CancelInvoke("Direction_Time");
        Entire_Enemy_Move.InvokeRepeating("Direction_Time", 0.1f, Boss_DriTime_Copy);
		Entire_AutoLook.enabled = true;
	}

	private void Boss6_Skill_4_1()
	{
		// Random.Range(-1, 2) yields -1, 0 or 1, so each try succeeds with chance 2/3 and the loop
		// ends on -1 or 1.
		while (Entire_Enemy_Move.Direction_Random == 0)
		{
			Entire_Enemy_Move.Direction_Random = Random.Range(-1, 2);
		}
	}

	private void Boss6_Skill_5()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// Skill_EngleVal becomes the z-angle. Two objects spawn at the same pose, and only the
			// Skill_Prefab_Copy clone is kept. Skill_Prefab needs at least 9 entries.
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);

			Instantiate(Skill_Prefab[8], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
		}
	}

    //7스테이지 보스(짬짬이 패턴)
	private void Boss7_Skill_4()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

			// This extra Skill_Prefab[4] spawn uses whatever Skill_Dir_Qua was left from the
			// previous call, because the angle is only reassigned below.
			Instantiate(Skill_Prefab[4], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);

			// One offset from -10 to 10 shifts the whole three-shot fan. For example, 7 gives
			// shots at -18, 7 and 32 degrees.
			int Skill_Value = Random.Range(-10, 11);

			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, -25 + Skill_Value);
			// Boss_Colider.transform is the same transform that Start caches in
			// Transform_Boss_Colider, so all three shots start from the same point.
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 0 + Skill_Value);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 25 + Skill_Value);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
		}
	}

	private void Boss7_Skill_Etc()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// Weapon_Position is overwritten with a random x from -6.4 to 6.5 and stays that way,
			// so any later pattern using Weapon_Position inherits this offset.
			Weapon_Position = new Vector3(Random.Range(-6.4f, 6.5f), 0, 0);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Quaternion.identity) as GameObject;
		}
	}

    //8스테이지 보스(트랩 이용 보스)
	private void Boss8_Skill_1()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			StartCoroutine(IEnum_Boss8_Skill_1());
		}
	}

	/// <summary>
	/// Sequence: stop steering and clear both paths, slide the parent down for 3 s, reposition the
	/// grandparent to one of two spots, wait 1 s, then poll until both paths are set again.
	/// </summary>
	private IEnumerator IEnum_Boss8_Skill_1()
	{
		Entire_Enemy_Move.CancelInvoke("Direction_Time");
		Entire_Enemy_Move.Direction_Random = 0;
		Entire_Enemy_Move.Path_Advance = null;
		Entire_Enemy_Move.Path_Backward = null;
		Entire_AutoLook.enabled = false;

		Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = false;

		// Moves the parent down at 6.5 units per second, repeating every 0.015 s.
		InvokeRepeating("Boss8_Skill_1_1", 0.1f, 0.015f);
		yield return new WaitForSeconds(3.0f);

		// CancelInvoke with no name stops every Invoke on this component, not only the slide.
		CancelInvoke();

		// Resets this object's local offset and rotation, undoing any movement made relative to
		// its parent.
		Transform_This_Obj.transform.localPosition = Vector3.zero;
		Transform_This_Obj.transform.localRotation = Quaternion.identity;

		// Random.Range(0, 2) returns only 0 or 1, so one of the two branches always runs.
		int Random_Dri = Random.Range(0, 2);

		if (Random_Dri == 0)
		{
			Transform_This_Obj.parent.transform.parent.transform.position = new Vector3(-3, 4.5f, -0.2f);
		}
		else if (Random_Dri == 1)
		{
			Transform_This_Obj.parent.transform.parent.transform.position = new Vector3(3, 4.5f, -0.2f);
		}
		yield return new WaitForSeconds(1.0f);

		// Polls every 0.03 s and stops itself once both paths are present.
		InvokeRepeating("Boss8_Skill_1_2", 0f, 0.03f);
	}

	private void Boss8_Skill_1_1()
	{
		Transform_This_Obj.parent.Translate(Vector3.down * 6.5f * Time.deltaTime);
	}

	private void Boss8_Skill_1_2()
	{
		// While both paths are null, the grandparent sinks 1 unit per second and the hp bar is
		// fixed. If exactly one path is set, that tick does nothing.
		if (Entire_Enemy_Move.Path_Advance == null &&
			Entire_Enemy_Move.Path_Backward == null)
		{
			Transform_This_Obj.parent.transform.parent.Translate(Vector3.down * 1.0f * Time.deltaTime);
			Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = true;
		}
		else if (Entire_Enemy_Move.Path_Advance != null &&
			     Entire_Enemy_Move.Path_Backward != null)
		{
			// Resumes steering immediately at the boss interval and turns autolook back on.
			Entire_Enemy_Move.CancelInvoke("Direction_Time");
			Entire_Enemy_Move.InvokeRepeating("Direction_Time", 0f, Entire_Enemy_Move.StageBoss_DriTime);
			Entire_AutoLook.enabled = true;

			CancelInvoke();
		}
	}

	private void Boss8_Skill_2()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// The integer range gives 0 to 359 degrees.
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0,360));
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

			// The branches map n in 0..6 to tile 3n, so the target is one of tiles 0, 3, 6, 9, 12,
			// 15 or 18; for example, 4 targets tile 12. The clone must carry
			// Boss_SkillPrefab_Script.
			int Random_Num = Random.Range(0, 7);

			if (Random_Num == 0)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[0].transform;
			}
			else if (Random_Num == 1)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;
			}
			else if (Random_Num == 2)
			{ 
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[6].transform;
			} 
			else if (Random_Num == 3)
			{ 
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[9].transform;
			}
			else if (Random_Num == 4)
			{ 
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[12].transform;
			}
			else if (Random_Num == 5)
			{ 
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[15].transform;
			}
			else if (Random_Num == 6)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[18].transform;
			}
		}
	}

	private void Boss8_Skill_3()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

			// Each shot gets its own rotation value from -20 to 20.
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-20, 21);
		}
	}

	private void Boss8_Skill_4()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			int Random_Direction = 0;
			int Random_Num = 0;
			// Random_Num picks a run of three tiles 3n, 3n+3 and 3n+6. Direction 0 drops the
			// lowest tile first at 0.2, 0.4 and 0.6 s, and direction 1 reverses the order. For
			// example, n=2 with direction 1 drops tile 12 at 0.2 s, 9 at 0.4 s and 6 at 0.6 s.
			float Spot_Time = 0.2f;
			Random_Direction = Random.Range(0, 2);
			Random_Num = Random.Range(0, 5);

			if(Random_Num == 0)
			{
				if (Random_Direction == 0)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 0));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 3));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 6));
				}
				else if (Random_Direction == 1)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 0));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 3));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 6));
				}
			}
			else if (Random_Num == 1)
			{
				if (Random_Direction == 0)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 3));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 6));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 9));
				}
				else if (Random_Direction == 1)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 3));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 6));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 9));
				}
			}
			else if (Random_Num == 2)
			{
				if (Random_Direction == 0)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 6));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 9));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 12));
				}
				else if (Random_Direction == 1)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 6));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 9));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 12));
				}
			}
			else if (Random_Num == 3)
			{
				if (Random_Direction == 0)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 9));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 12));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 15));
				}
				else if (Random_Direction == 1)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 9));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 12));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 15));
				}
			}
			else if (Random_Num == 4)
			{
				if (Random_Direction == 0)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 12));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 15));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 18));
				}
				else if (Random_Direction == 1)
				{
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 3.0f, 12));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 2.0f, 15));
					StartCoroutine(IEnum_Boss8_Skill_4(Spot_Time * 1.0f, 18));
				}
			}
		}
	}

	private IEnumerator IEnum_Boss8_Skill_4(float Temp_Float, int Temp_TileNum)
	{
		yield return new WaitForSeconds(Temp_Float);

		// Weapon_Position is read when the delay ends and added to the tile position.
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position+Weapon_Position, Quaternion.identity) as GameObject;
	}

    //9스테이지 보스
	private void Boss9_Skill_3()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            float Skill_Rand_Time = 0;
            // Covers tiles 1 to 43 except the seven listed, giving 36 drops per volley, each with
            // its own 0 to 6 second delay.
            for (int i = 1; i <= 43; i++)
            {
                if(i!=2 && i!=7 && i!=9 && i!=14 && i!=16 && i!=21 && i!=23)
                {
					Skill_Rand_Time = Random.Range(0.0f, 6.0f);
					StartCoroutine(IEnum_Boss9_Skill_3(Skill_Rand_Time, i));

				}
            }
		}
	}

    private IEnumerator IEnum_Boss9_Skill_3(float Temp_Float, int Temp_TileNum)
	{
		yield return new WaitForSeconds(Temp_Float);

		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position, Quaternion.identity) as GameObject;
    }

    private void Boss9_Skill_6()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// The step is redrawn from 40 to 59 each pass. A constant 59 would give 7 shots and a
			// constant 40 would give 9, so each ring has 7 to 9 shots with uneven gaps.
			for (int i = 0; i< 360; i += Random.Range(40,60))
			{
				Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, i);
				Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
				// Every shot gets the parent transform, and its speed is an integer from 3 to 7.
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Boss_GameObj = Transform_This_Obj.parent;
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(3, 8);
			}
		}
	}

    //10스테이지 보스
	private void Boss10_Skill_1()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

			// The effect targets the parent transform. Its child named "Prefab_Serve" gets the
			// scene object "Canvas_Parent", which is looked up by name on every cast.
			Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Transform_This_Obj.parent.transform;
			Skill_Instantiate.transform.FindChild("Prefab_Serve").gameObject.GetComponent<Enemy_Hpbar_Script>().Canvas_Parent_Obj = GameObject.Find("Canvas_Parent");
		}
	}

	private void Boss10_Skill_2()
	{ 
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{ 
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// Aim is spread from -40 to 40 degrees around the facing.
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(-40,41));
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
		} 
	}

	private void Boss10_Skill_4() 
	{ 
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{ 
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

			// A five-shot fan 25 degrees apart, shifted by -15 to 15. For example, -15 gives -65,
			// -40, -15, 10 and 35 degrees.
			int Random_Value = Random.Range(-15,16);

			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, -50 + Random_Value);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, -25 + Random_Value);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 0 + Random_Value);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 25 + Random_Value);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 50 + Random_Value);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
		}
    }

    //11스테이지 보스
    private void Boss11_Skill_2()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Twelve shots 30 degrees apart. Speed and guidance are nudged relative to each
            // clone's prefab defaults rather than replaced.
            for (int i = 0; i < 360; i += 30)
            {
                Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, i);
				Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed += Random.Range(0.0f, 0.5f);
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Guided_Value += Random.Range(-0.5f, 0.5f);
            }
		}
	}

	private void Boss11_Skill_3()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // The new array is all zeros, so the loop always runs at least once and redraws all
            // three values until they are distinct within 0 to 7.
            int[] Num_Save = new int[3];

            while(Num_Save[0] == Num_Save[1] || Num_Save[1] == Num_Save[2] || Num_Save[0] == Num_Save[2])
            {
				for (int i = 0; i < 3; i++)
				{
					Num_Save[i] = Random.Range(0, 8);
				}
            }

			// Each index maps to one of tiles 0, 3, 5, 9, 13, 14, 16 or 19, so three different
			// tiles drop at once. For example, {2, 7, 4} gives tiles 5, 19 and 13.
			for (int i = 0; i < 3; i++)
			{
				if(Num_Save[i] == 0)
                {
					Boss11_Skill_3_Serve(0);
				}
				else if(Num_Save[i] == 1)
				{
					Boss11_Skill_3_Serve(3);
				}
				else if(Num_Save[i] == 2)
				{
					Boss11_Skill_3_Serve(5);
				}
				else if(Num_Save[i] == 3)
				{
					Boss11_Skill_3_Serve(9);
				}
				else if(Num_Save[i] == 4)
				{
					Boss11_Skill_3_Serve(13);
				}
				else if(Num_Save[i] == 5)
				{
					Boss11_Skill_3_Serve(14);
				}
				else if(Num_Save[i] == 6)
				{
					Boss11_Skill_3_Serve(16);
				}
				else if(Num_Save[i] == 7)
				{
					Boss11_Skill_3_Serve(19);
				}
			}

		}
	}

	private void Boss11_Skill_3_Serve(int Tile_Num)
	{
		// Spawns with no delay and no Weapon_Position offset.
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Tile_Num].transform.position, Quaternion.identity) as GameObject;
	}
    
	private void Boss11_Skill_4()
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

			int Num = 0;
			// Picks a single tile from the same eight-tile table used by Boss11_Skill_3.
			Num = Random.Range(0, 8);

			if(Num == 0)
			{
				Boss11_Skill_4_Serve(0);
            }
			else if(Num == 1)
            {
				Boss11_Skill_4_Serve(3);
            }
			else if (Num == 2)
			{
				Boss11_Skill_4_Serve(5);
			}
			else if (Num == 3)
			{
				Boss11_Skill_4_Serve(9);
			}
			else if (Num == 4)
			{
				Boss11_Skill_4_Serve(13);
			}
			else if (Num == 5)
			{
				Boss11_Skill_4_Serve(14);
			}
			else if (Num == 6)
			{
				Boss11_Skill_4_Serve(16);
			}
			else if (Num == 7)
			{
				Boss11_Skill_4_Serve(19);
			}
		}
	}

	private void Boss11_Skill_4_Serve(int Tile_Num)
    {
		// Unlike Boss11_Skill_3_Serve, this adds the current Weapon_Position to the tile position.
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Tile_Num].transform.position+Weapon_Position, Quaternion.identity) as GameObject;
	}
}
