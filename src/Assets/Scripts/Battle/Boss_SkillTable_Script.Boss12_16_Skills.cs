/*
 * Spawns the attacks of bosses 12 to 16 as part of the partial Boss_SkillTable_Script. Each entry
 * method (BossNN_Skill_N) runs only when the shared Skill_Rate_Time cooldown has passed. It then
 * creates skill objects from Skill_Prefab_Copy or the Skill_Prefab array at the boss, at Map_Tile
 * positions, at screen edges or at random points. Multi-stage attacks continue in coroutines or
 * InvokeRepeating loops that call back into helper methods here. These methods all share the
 * fields Skill_Instantiate, Skill_Dir_Qua, Skill_EngleVal and Weapon_Position and overwrite them
 * on each spawn, and Boss14_Skill_3_1 rewrites Weapon_Position itself.
 */
using UnityEngine;
using System.Collections;

public partial class Boss_SkillTable_Script : MonoBehaviour {
	/// <summary>
	/// Picks one of five fixed cells with equal odds, since the integer Random.Range excludes its
	/// upper bound (0 to 4), and runs the two-stage strike there.
	/// </summary>
	void Boss12_Skill_1()
	{
		// Cooldown gate used by every entry method: with Skill_Rate_Val 2 and a call at 10.5 s,
		// the next attack may fire only after 12.5 s, and earlier calls do nothing.
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			int Ran_Val1 = Random.Range(0,5);
			
			if(Ran_Val1 == 0)
			{
				StartCoroutine(IEnum_Boss12_Skill_1(48));
			}
			else if (Ran_Val1 == 1)
			{
				StartCoroutine(IEnum_Boss12_Skill_1(51));
			}
			else if (Ran_Val1 == 2)
			{
				StartCoroutine(IEnum_Boss12_Skill_1(86));
			}
			else if (Ran_Val1 == 3)
			{
				StartCoroutine(IEnum_Boss12_Skill_1(89));
			}
			else if (Ran_Val1 == 4)
			{
				StartCoroutine(IEnum_Boss12_Skill_1(122));
			}
		}
	}

	/// <summary>
	/// Timeline per cell: Skill_Prefab[0] appears at 0 s, Skill_Prefab[1] at 1.29 s, and the
	/// spawned object's own skill script is triggered at 2.46 s.
	/// </summary>
	IEnumerator IEnum_Boss12_Skill_1(int Cell_Num)
	{
		// Map_Tile_Num is indexed by the cell number and used directly as the spawn position.
		Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab[0], Map_Tile.Map_Tile_Num[Cell_Num], Quaternion.identity);
		yield return new WaitForSeconds(1.29f);
		Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab[1], Map_Tile.Map_Tile_Num[Cell_Num], Quaternion.identity);
		// The spawned object's Boss_Colider child is aimed at the player collider through its
		// Entire_AutoLook component.
		Skill_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Entire_AutoLook>().Target_Pos = Player_Colider.transform;
		yield return new WaitForSeconds(1.17f);
		// These lines reach the object through the shared Skill_Instantiate field after the wait,
		// so they act on whatever object this script spawned most recently.
		Skill_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Boss_SkillTable_Script>().Skill_info = false;
		Skill_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Boss_SkillTable_Script>().SkillImplement_Method();
	}
	
	
	/// <summary>
	/// Places two laser markers, on move tiles 7 and 13, tied to the boss's right and left eye
	/// objects found by name. Each marker then gets its own three-shot volley.
	/// </summary>
	void Boss12_Skill_3()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[7].transform.position + Weapon_Position, Quaternion.identity);
			Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = GameObject.Find("Boss_RightEye").gameObject.transform;
			// The marker and its eye are passed to the coroutine as arguments, so each volley
			// keeps its own pair while Skill_Instantiate is reused for the second laser below.
			Transform Temp_Target_Tran = Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran;

			StartCoroutine(IEnum_Boss12_Skill_3(Skill_Instantiate, Temp_Target_Tran));

			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[13].transform.position + Weapon_Position, Quaternion.identity);
			Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = GameObject.Find("Boss_LeftEye").gameObject.transform;
			Temp_Target_Tran = Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran;

			StartCoroutine(IEnum_Boss12_Skill_3(Skill_Instantiate, Temp_Target_Tran));
		}
	}
	
	/// <summary>
	/// Fires at 1.5 s, 3.0 s and 4.5 s after start. Each shot re-reads both positions, so aim
	/// follows any movement of the eye or the marker.
	/// </summary>
	IEnumerator IEnum_Boss12_Skill_3(GameObject Target_Obj, Transform This_Trans)
	{
		yield return new WaitForSeconds(1.5f);
		Boss12_Skill_3_1(Target_Obj, This_Trans);
		yield return new WaitForSeconds(1.5f);
		Boss12_Skill_3_1(Target_Obj, This_Trans);
		yield return new WaitForSeconds(1.5f);
		Boss12_Skill_3_1(Target_Obj, This_Trans);
	}

	/// <summary>
	/// Turns the eye-to-marker direction into a z rotation measured from straight down (0,-1,0), so
	/// the spawned object's local down axis points at the marker.
	/// </summary>
	void Boss12_Skill_3_1(GameObject Target_Obj, Transform This_Trans)
	{
		Vector3 Direction_Target_Angle_Vec = (Target_Obj.transform.position - This_Trans.gameObject.transform.position).normalized;
		// Vector3.Angle only returns 0 to 180 and cannot tell left from right. For a marker
		// directly right of the eye it gives 90.
		float Direction_Target_Angle_Val = Vector3.Angle(new Vector3(0, -1, 0), Direction_Target_Angle_Vec);
		if(Target_Obj.transform.position.x < This_Trans.gameObject.transform.position.x)
		{
			// Mirrors the angle for a target on the left, giving a full 0 to 360 turn: a marker
			// directly left gives 90 from Angle and becomes 270.
			Direction_Target_Angle_Val = 360 - Direction_Target_Angle_Val;
		}
		
		Quaternion Skill_Dir_Qua = Quaternion.identity;
		Skill_Dir_Qua.eulerAngles = new Vector3(0,0,Direction_Target_Angle_Val);
		
		// The shot starts at the eye's position, not at the marker.
		Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab[4], This_Trans.transform.position, Skill_Dir_Qua);
	}
	
	
	/// <summary>
	/// Drops one object from y = 4 at a random x between -3.4 and 9.4, with a random speed of 4 to
	/// 7 written into its Boss_SkillPrefab_Script.
	/// </summary>
	void Boss12_Skill_4()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
	
			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, new Vector3(Random.Range(-3.4f, 9.4f), 4, 0), Quaternion.identity);
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(4f, 7f);
		}
	}
	
	
	/// <summary>
	/// Fires a three-shot fan at -20, 0 and +20 degrees, all shifted by one shared integer jitter
	/// from -10 to 10. For example, a jitter of 7 gives -13, 7 and 27.
	/// </summary>
	void Boss12_Skill_5()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
		
			int Ran_Engle_Val = Random.Range(-10,11);
			Skill_Dir_Qua.eulerAngles = new Vector3(0,0,-20 + Ran_Engle_Val);
			// The muzzle offset Weapon_Position is rotated by the collider's local rotation. The
			// shot's rotation is the boss rotation combined with the fan angle.
			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);

			Skill_Dir_Qua.eulerAngles = new Vector3(0,0,0 + Ran_Engle_Val);
			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
			
			Skill_Dir_Qua.eulerAngles = new Vector3(0,0,20 + Ran_Engle_Val);
			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Boss_Colider.transform.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
		}
	}
	
	
	/// <summary>
	/// Fires one shot in a random whole-degree direction from 0 to 359, relative to the boss's
	/// rotation.
	/// </summary>
	void Boss13_Skill_1()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			Skill_EngleVal = Random.Range(0, 360);
			Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
			// Scales the prefab's own Skill_Speed by a factor of 0.5 to 1.5 instead of replacing
			// it.
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed *= Random.Range(0.5f, 1.5f);
		}
	}
	
	/// <summary>
	/// Fires one shot turned by a random integer angle from -30 to 29 degrees. It then gives the
	/// shot one of seven move tiles as its Target_Trans, each tile equally likely.
	/// </summary>
	void Boss13_Skill_2()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
		
			Skill_Dir_Qua.eulerAngles = new Vector3(0,0,Random.Range(-30,30));
			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);

			int Ran_Val1 = Random.Range(0,7);
			if(Ran_Val1 == 0)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[0].transform;
			}
			else if (Ran_Val1 == 1)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;
			}
			else if (Ran_Val1 == 2)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[5].transform;
			}
			else if (Ran_Val1 == 3)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[6].transform;
			}
			else if (Ran_Val1 == 4)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[8].transform;
			}
			else if (Ran_Val1 == 5)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[11].transform;
			}
			else if (Ran_Val1 == 6)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[14].transform;
			}
		}
	}

	/// <summary>
	/// Starts the dive-and-return sequence once per cooldown.
	/// </summary>
	void Boss13_Skill_3()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			StartCoroutine(IEnum_Boss13_Skill_3());
		}
	}

	/// <summary>
	/// Sequence: a 3 s dive while firing sideways shots, then a snap back to a fixed spot, 1 s of
	/// waiting, then a slow descent until the movement script has paths again.
	/// </summary>
	IEnumerator IEnum_Boss13_Skill_3()
	{
		// Stops the movement script's Direction_Time repeat and clears both paths, so nothing else
		// steers the boss during the dive.
		Entire_Enemy_Move.CancelInvoke("Direction_Time");
		Entire_Enemy_Move.Direction_Random = 0;
		Entire_Enemy_Move.Path_Advance = null;
		Entire_Enemy_Move.Path_Backward = null;

		Entire_AutoLook.enabled = false;
		// Clears Fixed_Bool on the parent's hp bar script for the dive. Boss13_Skill_3_2 sets it
		// back to true.
		Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = false;
		// Two loops run together: the move down every 0.015 s from 0.1 s, and a sideways shot
		// every 0.05 s from 0.2 s.
		InvokeRepeating("Boss13_Skill_3_1", 0.1f, 0.015f);
		InvokeRepeating("Boss13_Skill_3_3", 0.2f, 0.05f);

		yield return new WaitForSeconds(3.0f);
		
		// CancelInvoke with no name stops every Invoke on this component, which ends both loops at
		// once.
		CancelInvoke();

		Transform_This_Obj.parent.transform.localPosition = Vector3.zero;
		Transform_This_Obj.parent.transform.localRotation = Quaternion.identity;
		// The grandparent is placed at world point (-1.5, 4.5, -0.2), and the parent is reset to
		// its local origin and rotation under it.
		Transform_This_Obj.parent.transform.parent.transform.position = new Vector3(-1.5f, 4.5f, -0.2f);

		yield return new WaitForSeconds(1.0f);
		
		// Starts the return loop. It runs every 0.03 s until Boss13_Skill_3_2 cancels it.
		InvokeRepeating("Boss13_Skill_3_2", 0, 0.03f);
	}
	void Boss13_Skill_3_1()
	{
		// Each call moves the parent 10 units per second of the current frame's deltaTime along
		// its own down axis.
		Transform_This_Obj.parent.Translate(Vector3.down * 10 * Time.deltaTime);
	}
	
	/// <summary>
	/// While both paths are null, the boss drifts down at 1 unit per second. Once both are set,
	/// normal movement resumes and the loop stops. If only one path is set, neither branch runs and
	/// the loop keeps waiting.
	/// </summary>
	void Boss13_Skill_3_2()
	{
		if(Entire_Enemy_Move.Path_Advance == null && Entire_Enemy_Move.Path_Backward == null)
		{
			Transform_This_Obj.parent.transform.parent.Translate(Vector3.down * 1 * Time.deltaTime);
			Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = true;
		}
		else if(Entire_Enemy_Move.Path_Advance != null && Entire_Enemy_Move.Path_Backward != null)
		{
			Entire_Enemy_Move.CancelInvoke("Direction_Time");
			// Restarts direction changes at once, using the movement script's StageBoss_DriTime as
			// the interval.
			Entire_Enemy_Move.InvokeRepeating("Direction_Time", 0, Entire_Enemy_Move.StageBoss_DriTime);
			Entire_AutoLook.enabled = true;
			// Cancels every Invoke on this component, which includes this loop.
			CancelInvoke();
		}
	}

	
	
	void Boss13_Skill_3_3()
	{
		// Every shot pushes the cooldown forward, so the next attack can come no sooner than
		// Skill_Rate_Val after the last shot of the dive.
		Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
		
		// An integer range of 0 to 2 yields 0 or 1, so each shot goes at +90 or -90 degrees with
		// equal odds.
		Skill_EngleVal = Random.Range(0, 2);
		if(Skill_EngleVal == 0)
		{
			Skill_Dir_Qua.eulerAngles = new Vector3(0,0,90);
		}
		else if(Skill_EngleVal == 1)
		{
			Skill_Dir_Qua.eulerAngles = new Vector3(0,0,-90);
		}
		
		// Fires from this object's own position with no boss rotation applied, and at 0.5 to 1.0
		// times the prefab's speed.
		Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, transform.position, Skill_Dir_Qua);
		Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed *= Random.Range(0.5f, 1f);
	}
	
	
	void Boss14_Skill_3()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// Started by name, so it can be stopped by the same name with StopCoroutine.
			StartCoroutine("IEnum_Boss14_Skill_3");
		}
	}
	
	/// <summary>
	/// Timeline: the boss is made untouchable for 1.5 s, shoots from the edges from 1.6 s to 4.5 s,
	/// triggers the animation at 6.5 s, and is restored at 7.34 s.
	/// </summary>
	IEnumerator IEnum_Boss14_Skill_3()
	{
		// Speed, direction interval and hp bar offset are saved here and written back at the end.
		// Any change made to them elsewhere during the attack is overwritten.
		float Boss_Speed_Copy = Entire_Enemy_Move.Random_Speed;
		float Boss_DriTime_Copy = Entire_Enemy_Move.StageBoss_DriTime;
		Vector3 Boss_HpBar_Distance = Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3;

		// Disabling the capsule collider stops this collider from taking collisions for the whole
		// attack.
		Boss_Colider.GetComponent<CapsuleCollider>().enabled = false;
		Entire_Enemy_Move.CancelInvoke("Direction_Time");
		Entire_Enemy_Move.Random_Speed = 2.5f;
		Entire_Enemy_Move.Direction_Random = 0;
		// Moves the hp bar offset to (0, 10, 0) while the attack runs.
		Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3 = new Vector3(0, 10, 0);    
		Entire_AutoLook.enabled = false;
		
		yield return new WaitForSeconds(1.5f);
		
		// Repeats every 0.1 s for 3 s, which gives about 30 edge shots.
		InvokeRepeating("Boss14_Skill_3_1", 0.1f, 0.1f);
		yield return new WaitForSeconds(3);
		CancelInvoke("Boss14_Skill_3_1");
		
		yield return new WaitForSeconds(2);
		Boss_Ani.SetBool("Boss_Skill_3_1", true);
		yield return new WaitForSeconds(0.84f);

		Boss_Colider.GetComponent<CapsuleCollider>().enabled = true;
		Entire_Enemy_Move.Random_Speed = Boss_Speed_Copy;
		Entire_Enemy_Move.CancelInvoke("Direction_Time");
		// Direction changes restart with the saved interval.
		Entire_Enemy_Move.InvokeRepeating("Direction_Time", 0, Boss_DriTime_Copy);
		Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3 = Boss_HpBar_Distance;
		Entire_AutoLook.enabled = true;
	}

	/// <summary>
	/// Spawns one shot at a random point on the left or right edge (x = -7.4 or 7.4, y from -4.6 to
	/// 4.7) and aims it at the player.
	/// </summary>
	void Boss14_Skill_3_1()
	{
		int Ran_Val1 = Random.Range(0,2);
		if(Ran_Val1 == 0)
		{
			// Stores the spawn point in the Weapon_Position field, so other skills that add
			// Weapon_Position later use this point.
			Weapon_Position = new Vector3(-7.4f, Random.Range(-4.6f,4.7f), -0.2f);
		}
		else if(Ran_Val1 == 1)
		{
			Weapon_Position = new Vector3(7.4f, Random.Range(-4.6f,4.7f), -0.2f);
		}
		
		Vector3 Direction_Target_Angle_Vec = (Transform_Player_Colider.position - Weapon_Position).normalized;
		// Uses the same down-based angle and left-side mirroring as Boss12_Skill_3_1, with the
		// edge point as origin.
		float Direction_Target_Angle_Val = Vector3.Angle(new Vector3(0, -1, 0), Direction_Target_Angle_Vec);
		if(Player_Colider.transform.position.x < Weapon_Position.x)
		{
			Direction_Target_Angle_Val = 360 - Direction_Target_Angle_Val;
		}
		
		// This local Skill_Dir_Qua hides the field of the same name, so the shared rotation field
		// is left unchanged.
		Quaternion Skill_Dir_Qua = Quaternion.identity;
		Skill_Dir_Qua.eulerAngles = new Vector3(0,0,Direction_Target_Angle_Val);
		
		Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Weapon_Position, Skill_Dir_Qua);
	}
	
	
	/// <summary>
	/// Spawns one object at one of nine move tiles, each equally likely, offset by Weapon_Position.
	/// </summary>
	void Boss14_Skill_5()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
		
			int Ran_Val1 = Random.Range(0,9);
			if(Ran_Val1 == 0)
			{
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[0].transform.position + Weapon_Position, Quaternion.identity);
			}
			else if (Ran_Val1 == 1)
			{
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[3].transform.position + Weapon_Position, Quaternion.identity);
			}
			else if (Ran_Val1 == 2)
			{
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[5].transform.position + Weapon_Position, Quaternion.identity);
			}
			else if (Ran_Val1 == 3)
			{
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[6].transform.position + Weapon_Position, Quaternion.identity);
			}
			else if (Ran_Val1 == 4)
			{
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[8].transform.position + Weapon_Position, Quaternion.identity);
			}
			else if (Ran_Val1 == 5)
			{
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[11].transform.position + Weapon_Position, Quaternion.identity);
			}
			else if (Ran_Val1 == 6)
			{
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[13].transform.position + Weapon_Position, Quaternion.identity);
			}
			else if (Ran_Val1 == 7)
			{
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[15].transform.position + Weapon_Position, Quaternion.identity);
			}
			else if (Ran_Val1 == 8)
			{
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[18].transform.position + Weapon_Position, Quaternion.identity);
			}
		}
	}
	
	/// <summary>
	/// Chooses one of two strike patterns with equal odds. Pattern 0 hits tiles 0, 5, 10, 14 and 18
	/// after 1.6, 1.0, 0.8, 0.4 and 0 s. Pattern 1 hits tiles 3, 7, 12 and 16 after 1.2, 1.0, 0.6
	/// and 0.2 s. In both, higher tiles are hit first.
	/// </summary>
	void Boss15_Skill_2()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			int Ran_int = Random.Range(0, 2);
			if(Ran_int == 0)
			{
				StartCoroutine(IEnum_Boss15_Skill_2(1.6f, 0));
			}
			if(Ran_int == 1)
			{
				StartCoroutine(IEnum_Boss15_Skill_2(1.2f, 3));
			}
			
			if(Ran_int == 0)
			{
				StartCoroutine(IEnum_Boss15_Skill_2(1.0f, 5));
			}
			if(Ran_int == 1)
			{
				StartCoroutine(IEnum_Boss15_Skill_2(1.0f, 7));
			}
			
			if(Ran_int == 0)
			{
				StartCoroutine(IEnum_Boss15_Skill_2(0.8f, 10));
			}
			if(Ran_int == 1)
			{
				StartCoroutine(IEnum_Boss15_Skill_2(0.6f, 12));
			}
			
			if(Ran_int == 0)
			{
				StartCoroutine(IEnum_Boss15_Skill_2(0.4f, 14));
			}
			if(Ran_int == 1)
			{
				StartCoroutine(IEnum_Boss15_Skill_2(0.2f, 16));
			}
			
			if(Ran_int == 0)
			{
				StartCoroutine(IEnum_Boss15_Skill_2(0, 18));
			}
		}
	}

	/// <summary>
	/// Waits the given delay, then spawns Skill_Prefab[1] at the tile with no offset.
	/// </summary>
	IEnumerator IEnum_Boss15_Skill_2(float Temp_Float, int Tile_Num)
	{
		yield return new WaitForSeconds(Temp_Float);
		Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab[1],  Map_Tile.Move_Tile_Num[Tile_Num].transform.position, Quaternion.identity);

	}
	
	void Boss15_Skill_3()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// Picks a tile from 0 to 17, since the integer upper bound of 18 is excluded.
			int Ran_Val1 = Random.Range(0, 18);
			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab[2], Map_Tile.Move_Tile_Num[Ran_Val1].transform.position + Weapon_Position, Quaternion.identity);
			
			// Walks from the parent through Boss_Body, Boss_Head_Top and Boss_mouse to find the
			// mouth transform that the laser is tied to.
			Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.gameObject.transform.FindChild("Boss_Body").gameObject.transform.FindChild("Boss_Head_Top").gameObject.transform.FindChild("Boss_mouse").gameObject.transform;
			Transform Temp_Target_Tran = Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran;
			
			StartCoroutine(IEnum_Boss15_Skill_3(Skill_Instantiate, Temp_Target_Tran));
		}
	}
	
	/// <summary>
	/// Waits 4.5 s, then fires three Skill_Prefab[3] shots from the mouth at 4.65, 4.80 and 4.95 s.
	/// </summary>
	IEnumerator IEnum_Boss15_Skill_3(GameObject Target_Obj, Transform This_Trans)
	{
		yield return new WaitForSeconds(4.5f);
		
		// The aim is computed once, after the first wait. Later shots reuse this angle, while the
		// origin is read again for each shot.
		Vector3 Target_Angle_Vec = (Target_Obj.transform.position - This_Trans.gameObject.transform.position).normalized;
		float Target_Angle_Flo = Vector3.Angle(new Vector3(0, -1, 0), Target_Angle_Vec);
		if(Target_Obj.transform.position.x < This_Trans.gameObject.transform.position.x)
		{
			Target_Angle_Flo = 360 - Target_Angle_Flo;
		}
		
		Quaternion View_Dir_Qua = Quaternion.identity;
		
		yield return new WaitForSeconds(0.15f);
		// Each shot adds a random spread of -2.5 to 2.6 degrees to the fixed angle.
		View_Dir_Qua.eulerAngles = new Vector3(0, 0, Target_Angle_Flo + Random.Range(-2.5f, 2.6f));
		Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab[3], This_Trans.transform.position, View_Dir_Qua);
		
		yield return new WaitForSeconds(0.15f);
		View_Dir_Qua.eulerAngles = new Vector3(0, 0, Target_Angle_Flo + Random.Range(-2.5f, 2.6f));
		Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab[3], This_Trans.transform.position, View_Dir_Qua);
		
		yield return new WaitForSeconds(0.15f);
		View_Dir_Qua.eulerAngles = new Vector3(0, 0, Target_Angle_Flo + Random.Range(-2.5f, 2.6f));
		Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab[3], This_Trans.transform.position, View_Dir_Qua);
	}
	
	void Boss15_Skill_4()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// Uses whatever value Skill_EngleVal holds now. This method does not change it.
			Skill_Dir_Qua.eulerAngles = new Vector3(0,0,Skill_EngleVal);
			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua);
			
			// Gives the shot one of eight move tiles as its target, each equally likely.
			int Ran_Val1 = Random.Range(0,8);
			if(Ran_Val1 == 0)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[0].transform;
			}
			else if (Ran_Val1 == 1)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;
			}
			else if (Ran_Val1 == 2)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[5].transform;
			}
			else if (Ran_Val1 == 3)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[7].transform;
			}
			else if (Ran_Val1 == 4)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[10].transform;
			}
			else if (Ran_Val1 == 5)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[12].transform;
			}
			else if (Ran_Val1 == 6)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[16].transform;
			}
			else if (Ran_Val1 == 7)
			{
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[18].transform;
			}
		}
	}

	void Boss16_Skill_1()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

			int Ran_Val1;
			// Tile_Num starts at 0 so it is definitely assigned. Every roll from 0 to 11 replaces
			// it with one of twelve tile indices.
			int Tile_Num = 0;

			Ran_Val1 = Random.Range(0, 12);
			if(Ran_Val1 == 0)
			{
				Tile_Num = 0;
			}
			else if(Ran_Val1 == 1)
			{
				Tile_Num = 2;
			}
			else if(Ran_Val1 == 2)
			{
				Tile_Num = 3;
			}
			else if(Ran_Val1 == 3)
			{
				Tile_Num = 4;
			}
			else if(Ran_Val1 == 4)
			{
				Tile_Num = 5;
			}
			else if(Ran_Val1 == 5)
			{
				Tile_Num = 7;
			}
			else if(Ran_Val1 == 6)
			{
				Tile_Num = 10;
			}
			else if(Ran_Val1 == 7)
			{
				Tile_Num = 12;
			}
			else if(Ran_Val1 == 8)
			{
				Tile_Num = 14;
			}
			else if(Ran_Val1 == 9)
			{
				Tile_Num = 16;
			}
			else if(Ran_Val1 == 10)
			{
				Tile_Num = 18;
			}
			else if(Ran_Val1 == 11)
			{
				Tile_Num = 21;
			}

			Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Tile_Num].transform.position + Weapon_Position, Quaternion.identity);
		}
	}

	void Boss16_Skill_2()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			if(Skill_Rate_Time < Time.timeSinceLevelLoad)
			{
				Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

				Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, -45);
				// Fires at a fixed -45 degrees from the boss position plus an unrotated
				// Weapon_Position, ignoring the boss's rotation.
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Weapon_Position, Skill_Dir_Qua);
			}
		}
	}

	void Boss16_Skill_4()
	{
		if(Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			if(Skill_Rate_Time < Time.timeSinceLevelLoad)
			{
				Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
				
				Skill_Instantiate = (GameObject)Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Weapon_Position, Transform_This_Obj.rotation);
				// Gives the effect the boss's parent transform as its target and sets its
				// Sustainment_Time to 2.5 s.
				Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Transform_This_Obj.parent.transform;
				Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = 2.5f;
			}
		}
	}
}
