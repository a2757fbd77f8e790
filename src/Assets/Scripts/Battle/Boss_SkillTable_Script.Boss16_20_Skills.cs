/*
 * Holds the attack patterns for bosses 16 through 20 as methods of the shared skill-table
 * component. Each pattern method is gated by Skill_Rate_Time: it does nothing until
 * Time.timeSinceLevelLoad passes that stamp, then moves the stamp Skill_Rate_Val seconds ahead. It
 * then spawns Skill_Prefab_Copy or an entry of Skill_Prefab, at the boss's weapon offset, near the
 * player or on tiles from Map_Tile, and sets the spawned component's target, speed or spin.
 * Delayed or staggered volleys run as coroutines. All methods share the fields Skill_Instantiate,
 * Skill_Dir_Qua and Weapon_Position, so a value one method writes is what the next one reads.
 */
using UnityEngine;
using System.Collections;

public partial class Boss_SkillTable_Script : MonoBehaviour {

	#region Boss16
	/// <summary>
	/// Fires three projectiles at three different tiles, each with its own random spin. Example:
	/// picks 3, 0, 11 send projectiles toward tiles 4, 0 and 21.
	/// </summary>
	void Boss16_Skill_5()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			// Setting the next allowed time first means later calls return at once until
			// Skill_Rate_Val seconds have passed.
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

			int[] Boss16_Skill_5_Arr = new int[3];
			// The integer overload of Random.Range excludes its upper bound, so each pick is 0..11
			// and indexes the twelve-entry tile table in the loop below.
			Boss16_Skill_5_Arr[0] = Random.Range(0, 12);
			Boss16_Skill_5_Arr[1] = Random.Range(0, 12);
			// Redraws until the second pick differs from the first. This always ends because there
			// are twelve choices for three slots.
			while(Boss16_Skill_5_Arr[0] == Boss16_Skill_5_Arr[1])
			{
				Boss16_Skill_5_Arr[1] = Random.Range(0, 12);
			}
			Boss16_Skill_5_Arr[2] = Random.Range(0, 12);
			// The third pick must differ from both earlier picks, so all three projectiles aim at
			// different tiles.
			while(Boss16_Skill_5_Arr[0] == Boss16_Skill_5_Arr[2] || Boss16_Skill_5_Arr[1] == Boss16_Skill_5_Arr[2])
			{
				Boss16_Skill_5_Arr[2] = Random.Range(0, 12);
			}
			
			for(int i = 0; i < 3; i++)
			{
				// Gives each projectile a random z rotation of 0..359 whole degrees, combined with
				// the boss's own rotation below.
				Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(0, 360));
				// Spawn point is the boss position plus Weapon_Position turned by the collider's
				// local rotation, so the muzzle follows the boss's facing.
				Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
				
				// Maps the pick 0..11 onto the tile indices 0, 2, 3, 4, 5, 7, 10, 12, 14, 16, 18,
				// 21. Only those tiles can be targeted.
				if(Boss16_Skill_5_Arr[i] == 0)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[0].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 1)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[2].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 2)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 3)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[4].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 4)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[5].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 5)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[7].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 6)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[10].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 7)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[12].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 8)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[14].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 9)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[16].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 10)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[18].transform;					
				}
				else if(Boss16_Skill_5_Arr[i] == 11)
				{
					Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[21].transform;					
				}
				
			}//for(int i = 0; i < 3; i++) End
			
			
		}//if End
	}//void Boss16_Skill_5() End
	#endregion //Boss16 End
	
	#region Boss17
	/// <summary>
	/// Spawns one mover at either tile 0 or tile 46, sends it the opposite way, and links a laser
	/// from it to a fixed child object of the boss's parent.
	/// </summary>
	void Boss17_Skill_1()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			int Boss17_Skill_1_Rand = Random.Range(0, 2);
			// Tile 0 pairs with Direction_Random -1 and tile 46 with +1. Keep each tile with its
			// sign when editing.
			if(Boss17_Skill_1_Rand == 0)
			{
				Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[0].transform.position, Quaternion.identity) as GameObject;
				Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
			}
			else if(Boss17_Skill_1_Rand == 1)
			{
				Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[46].transform.position, Quaternion.identity) as GameObject;
				Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Direction_Random = +1;
			}
			
			// Walks parent, child 0, child 1, child 0, child 0. Changing the boss prefab's
			// hierarchy breaks this path with an out-of-range child index.
			Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent	
															   .transform.GetChild(0)	
															   .transform.GetChild(1)	
															   .transform.GetChild(0)	
															   .transform.GetChild(0)	
																.transform;
			
			Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Random_Speed = 2.3f;
			// Started after the spawn so the coroutine's later read of Skill_Instantiate can find
			// this object.
			StartCoroutine(IEnum_Boss17_Skill_1());
		}
	}//void Boss17_Skill_1() End
	/// <summary>
	/// After half a second, calls CancelInvoke on the Entire_Enemy_Move of whatever
	/// Skill_Instantiate refers to then. That clears every pending Invoke on that component.
	/// </summary>
	IEnumerator IEnum_Boss17_Skill_1()
	{
		yield return new WaitForSeconds(0.5f);
		Skill_Instantiate.GetComponent<Entire_Enemy_Move>().CancelInvoke();
	}//IEnumerator IEnum_Boss17_Skill_1() End
	
	/// <summary>
	/// Single shot from the weapon offset, aimed a random whole number of degrees between -40 and
	/// 40 inclusive (the +1 offsets the exclusive bound).
	/// </summary>
	void Boss17_Skill_2()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(-40, 40+1));
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;			
		}
	}//void Boss17_Skill_2() End
	
	/// <summary>
	/// Spawns two pieces beside the player on one randomly chosen side. The right side is a mirror
	/// of the left: x offset flipped, x scale negated and rotation value negated.
	/// </summary>
	void Boss17_Skill_4()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			int Boss17_Skill_4_int = Random.Range(0, 2);
			if(Boss17_Skill_4_int == 0)
			{
				// Side 0 is left of the player and side 1 is right. The offset is added to the
				// player's collider position, not the boss's.
				Weapon_Position = new Vector3(-1.4f, 1.2f, -0.05f);				
			}
			else if(Boss17_Skill_4_int == 1)
			{
				Weapon_Position = new Vector3(1.4f, 1.2f, -0.05f);				
			}
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_Player_Colider.position + Weapon_Position, Quaternion.identity) as GameObject;
			
			if(Boss17_Skill_4_int == 0)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = 130;					
			}
			else if(Boss17_Skill_4_int == 1)
			{
				// A negative x scale flips the sprite to face the other way. It goes with the -130
				// spin so the mirrored swing turns the opposite direction.
				Skill_Instantiate.transform.localScale = new Vector3(-1, 1, 1);
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = -130;				
			}
			
			if(Boss17_Skill_4_int == 0)
			{
				// Second, smaller (0.7 scale) piece sits a little higher with a wider 150
				// rotation. Weapon_Position keeps this second offset after the method returns.
				Weapon_Position = new Vector3(-1.2f, 1.4f, -0.05f);				
			}
			else if(Boss17_Skill_4_int == 1)
			{
				Weapon_Position = new Vector3(1.1f, 1.4f, -0.05f);				
			}
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_Player_Colider.position + Weapon_Position, Quaternion.identity) as GameObject;
			
			if(Boss17_Skill_4_int == 0)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = 150;				
				Skill_Instantiate.transform.localScale = new Vector3(0.7f, 0.7f, 1);
			}
			else if(Boss17_Skill_4_int == 1)
			{
				Skill_Instantiate.transform.localScale = new Vector3(-0.7f, 0.7f, 1);
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = -150;				
			}
			
		}
	}//void Boss17_Skill_4() End
	
	/// <summary>
	/// Drops a timed row of hits on a fixed set of tiles, sweeping forward or backward through
	/// time.
	/// </summary>
	void Boss17_Skill_5()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			float Time_Seconds = 0.0f;
			
			// Random.Range(0, 2) uses the integer overload here, so the float holds exactly 0 or
			// 1. It is then reused to hold the start delay.
			float Boss17_Skill_5_Rand = Random.Range(0, 2);
			
			float Boss17_Seconds = 0.0f;
			// Pick 0 starts at 0 s and steps +0.4 s. Pick 1 starts at 3.6 s and steps -0.4 s, so
			// the same tiles fire in reverse order.
			if(Boss17_Skill_5_Rand == 0)
			{
				Boss17_Skill_5_Rand = 0.0f;
				Boss17_Seconds = 0.4f;
			}
			else if(Boss17_Skill_5_Rand == 1)
			{
				Boss17_Skill_5_Rand = 3.6f;
				Boss17_Seconds = -0.4f;
				
			}
			
			
			Time_Seconds = Boss17_Skill_5_Rand;
			// Chooses the tile set. Set 0 uses tiles 0, 6, 12, 17, 20, 26, 32, 35, 40, 46 (ten
			// hits). Set 1 uses 3, 9, 15, 18, 23, 29, 34, 37, 43 (nine hits, because the last
			// block has no branch for set 1).
			int Boss17_Skill_5_int = Random.Range(0, 2);
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 0));
				
				
			}
			else if(Boss17_Skill_5_int == 1)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 3));
			}
			// Each later tile's delay moves one step. Example forward with set 0: tile 0 at 0.0 s,
			// tile 6 at 0.4 s, up to tile 46 at 3.6 s. In reverse with set 1: tile 3 at 3.6 s down
			// to tile 43 at 0.4 s.
			Time_Seconds += Boss17_Seconds;
			
			
			
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 6));
			}
			else if(Boss17_Skill_5_int == 1)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 9));
			}		
			Time_Seconds += Boss17_Seconds;
			
			
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 12));
			}
			else if(Boss17_Skill_5_int == 1)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 15));
			}		
			Time_Seconds += Boss17_Seconds;
			
			
			
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 17));
			}
			else if(Boss17_Skill_5_int == 1)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 18));
			}
			Time_Seconds += Boss17_Seconds;
			
			
			
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 20));
			}
			else if(Boss17_Skill_5_int == 1)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 23));
			}
			Time_Seconds += Boss17_Seconds;
			
			
			
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 26));
			}
			else if(Boss17_Skill_5_int == 1)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 29));
			}
			Time_Seconds += Boss17_Seconds;
			
			
			
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 32));
			}
			else if(Boss17_Skill_5_int == 1)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 34));
			}
			Time_Seconds += Boss17_Seconds;
			
			
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 35));
			}
			else if(Boss17_Skill_5_int == 1)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 37));
			}	
			Time_Seconds += Boss17_Seconds;
			
			
			
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 40));
			}
			else if(Boss17_Skill_5_int == 1)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 43));
			}			
			Time_Seconds += Boss17_Seconds;
			
			
			
			// Only set 0 has a tenth tile. In reverse its delay works out to 3.6 - 9 × 0.4, about
			// 0 s.
			if(Boss17_Skill_5_int == 0)
			{
				StartCoroutine(IEnum_Boss17_Skill_5(Time_Seconds, 46));
			}
			
		}//if(Skill_Rate_Time < Time.timeSinceLevelLoad) End
	}//void Boss17_Skill_5() End
	
	/// <summary>
	/// Waits the given delay, then spawns one copy at the given Move_Tile_Num index. Each call
	/// stores its result in the shared Skill_Instantiate.
	/// </summary>
	IEnumerator IEnum_Boss17_Skill_5(float Temp_Float, int Tile_Num)
	{
		yield return new WaitForSeconds(Temp_Float);
		
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Tile_Num].transform.position, Quaternion.identity) as GameObject;
		
	}//IEnumerator IEnum_Boss17_Skill_5(float Temp_Float, int Tile_Num) End
	#endregion //Boss17 End
	
	#region Boss18

	
	/// <summary>
	/// Fires a burst of seven shots 0.05 s apart, at delays 0.05, 0.10 … 0.35 s, each spread
	/// randomly around Skill_EngleVal.
	/// </summary>
	void Boss18_Skill_1()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;	
			
			float Time_Seconds = 0.0f;
			
			for(int i = 0; i < 7; i++)
			{
				Time_Seconds += 0.05f;
				// All seven coroutines start at once. The growing delay, not the loop, spaces the
				// shots out.
				StartCoroutine(IEnum_Boss18_Skill_1(Time_Seconds));
			}
			
		}//if(Skill_Rate_Time < Time.timeSinceLevelLoad) End
	}//void Boss18_Skill_1() End
	
	IEnumerator IEnum_Boss18_Skill_1(float Temp_Float)
	{
		
		yield return new WaitForSeconds(Temp_Float);
		
		// The float overload of Random.Range includes both bounds, so each shot deviates up to ±5
		// degrees from Skill_EngleVal.
		float Boss18_Skill_1_Random = Random.Range(-5.0f, 5.0f);
		
		// Skill_Dir_Qua is shared. It is set right before the spawn that uses it, so each shot
		// gets its own angle even though the coroutines overlap.
		Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Skill_EngleVal + Boss18_Skill_1_Random);
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
		
	}//IEnumerator IEnum_Boss18_Skill_1() End
	
	/// <summary>
	/// One shot at Skill_EngleVal, homing toward one of tiles 5, 12, 22 or 29 picked with equal
	/// odds.
	/// </summary>
	void Boss18_Skill_2()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Skill_EngleVal);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			
			int int_Rand = Random.Range(0, 4);
			if(int_Rand == 0)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[5].transform;				
			}
			else if(int_Rand == 1)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[12].transform;				
			}
			else if(int_Rand == 2)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[22].transform;				
			}
			else if(int_Rand == 3)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[29].transform;				
			}	
			
		}//if(Skill_Rate_Time < Time.timeSinceLevelLoad) End
	}//void Boss18_Skill_2() End
	
	/// <summary>
	/// Spawns four copies directly on four different tiles picked from a table of fourteen.
	/// </summary>
	void Boss18_Skill_3()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			int[] Boss18_Skill_3_Arr = new int[4];
			// Picks are 0..13. Each redraw loop below rejects values already taken, so all four
			// are distinct and the loops end because fourteen values exceed four slots.
			Boss18_Skill_3_Arr[0] = Random.Range(0, 14);
			Boss18_Skill_3_Arr[1] = Random.Range(0, 14);
			while(Boss18_Skill_3_Arr[0] == Boss18_Skill_3_Arr[1])
			{
				Boss18_Skill_3_Arr[1] = Random.Range(0, 14);
			}
			Boss18_Skill_3_Arr[2] = Random.Range(0, 14);
			while(Boss18_Skill_3_Arr[0] == Boss18_Skill_3_Arr[2] || Boss18_Skill_3_Arr[1] == Boss18_Skill_3_Arr[2])
			{
				Boss18_Skill_3_Arr[2] = Random.Range(0, 14);
			}
			Boss18_Skill_3_Arr[3] = Random.Range(0, 14);
			while(Boss18_Skill_3_Arr[0] == Boss18_Skill_3_Arr[3] || Boss18_Skill_3_Arr[1] == Boss18_Skill_3_Arr[3] || Boss18_Skill_3_Arr[2] == Boss18_Skill_3_Arr[3])
			{
				Boss18_Skill_3_Arr[3] = Random.Range(0, 14);
			}
			
			for(int i = 0; i < 4; i++)
			{
				// Maps the pick onto tiles 0, 3, 5, 7, 10, 12, 14, 17, 20, 22, 24, 27, 29, 31,
				// spawned unrotated.
				if(Boss18_Skill_3_Arr[i] == 0)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[0].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 1)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[3].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 2)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[5].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 3)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[7].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 4)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[10].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 5)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[12].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 6)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[14].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 7)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[17].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 8)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[20].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 9)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[22].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 10)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[24].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 11)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[27].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 12)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[29].transform.position, Quaternion.identity) as GameObject;
				}
				else if(Boss18_Skill_3_Arr[i] == 13)
				{
					Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[31].transform.position, Quaternion.identity) as GameObject;
				}
				
			}//for(int i = 0; i < 4; i++) End
			
		}
	}//void Boss18_Skill_3() End
	
	/// <summary>
	/// Launches one shot from a jittered world position near (-5, 3.2). It does not spawn from the
	/// boss.
	/// </summary>
	void Boss18_Skill_4()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// Float range, so the jitter is in [-0.5, 0.6]. The same value is added to x and y, so
			// the start point slides along a diagonal. Example: jitter 0.2 gives (-4.8, 3.4).
			float Temp_Float = Random.Range(-0.5f, 0.5f + 0.1f);
			// Overwrites the shared Weapon_Position with an absolute world position. Later methods
			// that add it to the boss position, or use it as-is like Boss18_Skill_5, see this
			// value.
			Weapon_Position = new Vector3(-5.0f + Temp_Float, 3.2f + Temp_Float, -0.3f);
			// Launch angle is a whole number of degrees from 15 to 75 inclusive.
			Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(15, 75+1));
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Weapon_Position, Skill_Dir_Qua) as GameObject;
			
			// Integer overload with +1, so speed is 5, 6 or 7.
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(5, 7+1);
		}
	}//void Boss18_Skill_4() End
	
	/// <summary>
	/// Spawns one copy at Weapon_Position used as a world position, then sends a Skill_Prefab[5]
	/// chaser at it right away and another after 0.7 s.
	/// </summary>
	void Boss18_Skill_5()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Weapon_Position, Quaternion.identity) as GameObject;
			GameObject Boss18_Skill_5_Obj = null;
			Boss18_Skill_5_Obj = Instantiate(Skill_Prefab[5], Skill_Instantiate.transform.position, Quaternion.identity) as GameObject;
			// The chaser's target is the new copy's transform, so it follows the copy wherever it
			// moves.
			Boss18_Skill_5_Obj.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Skill_Instantiate.transform;
				
			// Passes the object itself rather than leaving the coroutine to read
			// Skill_Instantiate, so later spawns that overwrite the field do not change which
			// object is chased.
			StartCoroutine(IEnum_Boss18_Skill_5(Skill_Instantiate));		
		}
	}//void Boss18_Skill_5() End
	/// <summary>
	/// Spawns the second chaser at the target's position at the end of the wait. That point may
	/// differ from where the first chaser started.
	/// </summary>
	IEnumerator IEnum_Boss18_Skill_5(GameObject Temp_Obj)
	{
		yield return new WaitForSeconds(0.7f);
		
		GameObject Skill_Instantiate_Serve = null;
		Skill_Instantiate_Serve = Instantiate(Skill_Prefab[5], Temp_Obj.transform.position, Quaternion.identity) as GameObject;
		Skill_Instantiate_Serve.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Temp_Obj.transform;
	}//IEnumerator IEnum_Boss18_Skill_5() End
	#endregion //Boss18 End
	
	#region Boss19
	/// <summary>
	/// Picks one of four Map_Tile_Num cells (33, 60, 128, 31) with equal odds and runs the summon
	/// sequence there.
	/// </summary>
	void Boss19_1_Skill_1()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			
			int int_Rand = Random.Range(0, 4);
			if(int_Rand == 0)	StartCoroutine(IEnum_Boss19_1_Skill_1(33));
			else if(int_Rand == 1) StartCoroutine(IEnum_Boss19_1_Skill_1(60));
			else if(int_Rand == 2) StartCoroutine(IEnum_Boss19_1_Skill_1(128));
			else if(int_Rand == 3) StartCoroutine(IEnum_Boss19_1_Skill_1(31));
			
		}//if(Skill_Rate_Time < Time.timeSinceLevelLoad) End
	}//void Boss19_1_Skill_1() End
	
	/// <summary>
	/// Runs a timed summon at one cell. It spawns the Skill_Prefab[0] marker at once, then the
	/// Skill_Prefab[1] unit after 1.29 s, and starts the unit's own attack after another 1.17 s
	/// (2.46 s in total).
	/// </summary>
	IEnumerator IEnum_Boss19_1_Skill_1(int Cell_Num)
	{
		GameObject Temp_Instantiate = null;
		// Map_Tile_Num entries are passed straight in as the spawn position, unlike Move_Tile_Num,
		// which is read through its transform.
		Temp_Instantiate = Instantiate(Skill_Prefab[0], Map_Tile.Map_Tile_Num[Cell_Num], Quaternion.identity) as GameObject;
		
		yield return new WaitForSeconds(1.29f);
		
		Temp_Instantiate = Instantiate(Skill_Prefab[1], Map_Tile.Map_Tile_Num[Cell_Num], Quaternion.identity) as GameObject;
		// The summoned unit must have a child named "Boss_Colider". Its auto-look is aimed at the
		// player collider so the unit faces the player.
		Temp_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Entire_AutoLook>().Target_Pos = Transform_Player_Colider;
		
		yield return new WaitForSeconds(1.17f);
		
		// The unit carries its own copy of this skill table. Skill_info is cleared before
		// SkillImplement_Method is called, and that call order is kept here.
		Temp_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Boss_SkillTable_Script>().Skill_info = false;
		Temp_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Boss_SkillTable_Script>().SkillImplement_Method();
		
	}//IEnumerator IEnum_Boss19_1_Skill_1() End
	
	
	
	/// <summary>
	/// One shot at Skill_EngleVal homing toward one of the odd tiles 1 to 15, each with
	/// one-in-eight odds.
	/// </summary>
	void Boss19_Skill_1()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;	
			
			Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Skill_EngleVal);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			
			int int_Rand = Random.Range(0, 8);
			if(int_Rand == 0)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[1].transform;				
			}
			else if(int_Rand == 1)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;				
			}
			else if(int_Rand == 2)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[5].transform;				
			}
			else if(int_Rand == 3)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[7].transform;				
			}
			else if(int_Rand == 4)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[9].transform;				
			}
			else if(int_Rand == 5)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[11].transform;				
			}
			else if(int_Rand == 6)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[13].transform;				
			}
			else if(int_Rand == 7)
			{	
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[15].transform;				
			}
			
		}//if(Skill_Rate_Time < Time.timeSinceLevelLoad) End
	}//void Boss19_Skill_1() End
	
	/// <summary>
	/// Same logic and tile set as Boss19_Skill_1. The two methods differ only in which prefab and
	/// timing the caller has loaded into the shared fields.
	/// </summary>
	void Boss19_Skill_2()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;	
			
			Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Skill_EngleVal);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			
			int int_Rand = Random.Range(0, 8);
			if(int_Rand == 0)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[1].transform;				
			}
			else if(int_Rand == 1)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;				
			}
			else if(int_Rand == 2)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[5].transform;				
			}
			else if(int_Rand == 3)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[7].transform;				
			}
			else if(int_Rand == 4)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[9].transform;				
			}
			else if(int_Rand == 5)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[11].transform;				
			}
			else if(int_Rand == 6)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[13].transform;				
			}
			else if(int_Rand == 7)
			{	
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[15].transform;				
			}
			
		}//if(Skill_Rate_Time < Time.timeSinceLevelLoad) End
	}//void Boss19_Skill_2() End
	#endregion //Boss19 End
	
	#region Boss20
	/// <summary>
	/// Spawns one copy 1.5 units above the player's collider. It also leaves Weapon_Position at
	/// that offset for later methods.
	/// </summary>
	void Boss20_Skill_2()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;			
			
			Weapon_Position = new Vector3(0.0f, 1.5f, -0.05f);
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_Player_Colider.position + Weapon_Position, Quaternion.identity) as GameObject;			
			
		}//if(Skill_Rate_Time < Time.timeSinceLevelLoad) End
	}//void Boss20_Skill_2() End
	
	/// <summary>
	/// Fires a spinning projectile in a random direction with a guided follower aimed at it. The
	/// two spawn at the same point with the same rotation.
	/// </summary>
	void Boss20_Skill_3()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;			
			
			// Integer overload with 360+1, so the angle runs 0..360 inclusive and 0 and 360 give
			// the same direction.
			Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(0, 360+1));
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;			
			// Float range gives speed in [2, 3]. The integer range on the next line gives spin
			// 10..39.
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(2.0f, 3.0f);
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(10, 40);
			
			GameObject Temp_Instantiate = null;
			// The Skill_Prefab[3] follower targets the projectile's transform. Its speed of 2–4
			// and guidance of 0.5–2 are rolled on their own, so it can overtake or lag behind the
			// projectile.
			Temp_Instantiate = Instantiate(Skill_Prefab[3], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			Temp_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Skill_Instantiate.transform;
			Temp_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(2.0f, 4.0f);
			Temp_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Guided_Value = Random.Range(0.5f, 2.0f);
		}//if(Skill_Rate_Time < Time.timeSinceLevelLoad) End
	}//void Boss20_Skill_3() End
	#endregion //Boss20 End
}//public class Boss_SkillTable_Script : MonoBehaviour End
