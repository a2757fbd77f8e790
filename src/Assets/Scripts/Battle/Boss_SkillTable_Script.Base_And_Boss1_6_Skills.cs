/*
 * Spawns boss and monster attack patterns from a MonoBehaviour by instantiating projectile
 * prefabs. The Base_Skill_N and BossN_Skill_N methods each check a shared gate, Skill_Rate_Time
 * against Time.timeSinceLevelLoad, so they can be called every frame yet fire only once per
 * Skill_Rate_Val seconds. Shots appear at Transform_This_Obj plus Weapon_Position rotated by the
 * collider's local rotation. They face the object's rotation turned about Z by the shared
 * Skill_Dir_Qua. Staggered patterns hand delayed spawns to coroutines, and some skills write
 * targets, speeds or spin values into the spawned Boss_SkillPrefab_Script. IEnum_AttackTime and
 * IEnum_DelayTime chain the end of an attack, a move step and a pause before SkillImplement_Method
 * runs again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Boss_SkillTable_Script : MonoBehaviour
{
    /// <summary>
    /// Closes an attack phase. After Temp_Float seconds it clears SkillBox, calls Move_Able, then
    /// starts IEnum_DelayTime with Skill_Delay_Val. One full cycle is therefore attack time, then
    /// delay time, then the next SkillImplement_Method call.
    /// </summary>
    IEnumerator IEnum_AttackTime(float Temp_Float)
    {
        // Nothing below runs until the wait ends. If the GameObject is deactivated or destroyed
        // first, the coroutine stops and the rest of the chain never happens.
        yield return new WaitForSeconds(Temp_Float);
        SkillBox = null;
        Move_Able();
        // Skill_Delay_Val is read here, when the attack phase ends, not when the attack began.
        StartCoroutine(IEnum_DelayTime(Skill_Delay_Val));
    }

    /// <summary>
    /// Second half of the cycle started by IEnum_AttackTime.
    /// </summary>
    IEnumerator IEnum_DelayTime(float Temp_Float)
    {
        yield return new WaitForSeconds(Temp_Float);
        // Skill_info is cleared before SkillImplement_Method is called, so that call sees it as
        // false.
        Skill_info = false;
        SkillImplement_Method();
    }

    // 각 보스들의 필살기목록입니다.
    // 필살기 ------------------------------------------------------------------------------------------------------

    void Base_Skill_1()     // 기본샷
    {
        // Rate gate shared by the skill methods. With Skill_Rate_Val 0.5, a shot at level time
        // 10.2 sets Skill_Rate_Time to 10.7. Every call until the time passes 10.7 does nothing.
        // The comparison is strict, so equal times do not fire.
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Only the Z angle is set, in degrees. It is combined with the object's rotation on
            // the next line, so the angle is relative to the boss's current facing.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            // The Weapon_Position offset is rotated by the collider's localRotation before it is
            // added. For example, (0,1,0) with the collider turned 90° about Z becomes (-1,0,0).
            // Skill_Instantiate holds only the newest spawn and is overwritten by the next one.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                    Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }

    void Base_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Unlike the other skills, this places the shot at the world position Weapon_Position
            // with no rotation, ignoring the boss's transform and Skill_Dir_Qua.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Vector3.zero + Weapon_Position, Quaternion.identity) as GameObject;
        }
    }
    // 1-1) 보스 1  .
    void Boss1_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The integer Random.Range excludes its maximum, so this yields 0 or 1: an even choice
            // between a positive and a negative sweep.
            int Random_Shot = Random.Range(0, 2);

            if (Random_Shot == 0)
            {
                // Seven delayed shots leave at 0, 0.2, 0.35 … 0.95 seconds. With the +7 bias added
                // in the coroutine, they point at 7°, 17° … 67°. Triggering again before 0.95 s
                // starts a second sweep that overlaps the first.
                StartCoroutine(IEnum_Boss1_Skill_1(0f, 0));
                StartCoroutine(IEnum_Boss1_Skill_1(0.2f, 10));
                StartCoroutine(IEnum_Boss1_Skill_1(0.35f, 20));
                StartCoroutine(IEnum_Boss1_Skill_1(0.5f, 30));
                StartCoroutine(IEnum_Boss1_Skill_1(0.65f, 40));
                StartCoroutine(IEnum_Boss1_Skill_1(0.8f, 50));
                StartCoroutine(IEnum_Boss1_Skill_1(0.95f, 60));
            }
            else if (Random_Shot == 1)
            {
                // Mirror sweep. With the +7 bias the angles run 7°, -3°, -13° … -53°.
                StartCoroutine(IEnum_Boss1_Skill_1(0f, 0));
                StartCoroutine(IEnum_Boss1_Skill_1(0.2f, -10));
                StartCoroutine(IEnum_Boss1_Skill_1(0.35f, -20));
                StartCoroutine(IEnum_Boss1_Skill_1(0.5f, -30));
                StartCoroutine(IEnum_Boss1_Skill_1(0.65f, -40));
                StartCoroutine(IEnum_Boss1_Skill_1(0.8f, -50));
                StartCoroutine(IEnum_Boss1_Skill_1(0.95f, -60));
            }
        }
    }

    /// <summary>
    /// Each run sets the shared Skill_Dir_Qua just before its own Instantiate, with no yield in
    /// between, so overlapping sweeps cannot mix angles. Position and rotation are read when the
    /// shot fires, so shots follow the boss as it moves.
    /// </summary>
    IEnumerator IEnum_Boss1_Skill_1(float Temp_Float, int Angle)
    {
        yield return new WaitForSeconds(Temp_Float);

        // Every angle gets a fixed +7° bias. For example, Angle -30 fires at -23°.
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, (Angle + 7));
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
    }

    // 3) 보스 1 .
    void Boss1_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // This spawns from Skill_EngleVal like Base_Skill_1 and then gives the new projectile
            // one of twelve tile targets.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                    Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            // Values 0..11 give twelve cases, one per listed tile index. Move_Tile_Num needs at
            // least 28 entries, and the prefab must carry Boss_SkillPrefab_Script, or GetComponent
            // returns null and the assignment throws.
            int Random_Int = Random.Range(0, 12);
            if (Random_Int == 0)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[0].transform;
            }
            else if (Random_Int == 1)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[2].transform;
            }
            else if (Random_Int == 2)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[4].transform;
            }
            else if (Random_Int == 3)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[7].transform;
            }
            else if (Random_Int == 4)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[10].transform;
            }
            else if (Random_Int == 5)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[13].transform;
            }
            else if (Random_Int == 6)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[16].transform;
            }
            else if (Random_Int == 7)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[18].transform;
            }
            else if (Random_Int == 8)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[20].transform;
            }
            else if (Random_Int == 9)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[23].transform;
            }
            else if (Random_Int == 10)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[25].transform;
            }
            else if (Random_Int == 11)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[27].transform;
            }

        }
    }

    // 1-2) 보스  구현 .
    void Boss2_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // All three projectiles below share this one pose and differ only in their spin value.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // Each projectile gets its own integer from -30 to 30 inclusive. When the method ends,
            // Skill_Instantiate refers to the third one.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-30, 31);

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                    Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-30, 31);

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-30, 31);
        }
    }
    // 2) 보스  구현 .
    void Boss2_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // This overwrites the shared Skill_EngleVal with 170..190 inclusive. The value
            // persists, so any later skill that reads Skill_EngleVal uses it until something sets
            // it again.
            Skill_EngleVal = Random.Range(170, 191);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                    Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    // 3) 보스  구현 .
    void Boss2_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            // Values 0..7 pick among eight tiles. Move_Tile_Num needs at least 18 entries.
            int Random_Int = Random.Range(0, 8);
            if (Random_Int == 0)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[0].transform;
            }
            else if (Random_Int == 1)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;
            }
            else if (Random_Int == 2)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[5].transform;
            }
            else if (Random_Int == 3)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[7].transform;
            }
            else if (Random_Int == 4)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[10].transform;
            }
            else if (Random_Int == 5)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[12].transform;
            }
            else if (Random_Int == 6)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[14].transform;
            }
            else if (Random_Int == 7)
            {
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[17].transform;
            }
        }
    }

    // 1-3) 보스  구현 .
    void Boss3_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The integer range excludes 120, so the spin value is 80 to 119.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(80, 120);
        }
    }
    // 2) 보스  구현 .
    void Boss3_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The tile pool depends on Enum_Unit. Boss picks from nine tiles up to index 20, and
            // Monster from eleven up to index 26. For any other value, the projectile still spawns
            // but gets no Target_Trans.
            if (Enum_Unit == _Unit.Boss)
            {
                // Values 0..8 give nine cases. Move_Tile_Num needs at least 21 entries.
                int Random_Int = Random.Range(0, 9);
                if (Random_Int == 0)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[0].transform;
                }
                else if (Random_Int == 1)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;
                }
                else if (Random_Int == 2)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[6].transform;
                }
                else if (Random_Int == 3)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[9].transform;
                }
                else if (Random_Int == 4)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[11].transform;
                }
                else if (Random_Int == 5)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[13].transform;
                }
                else if (Random_Int == 6)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[15].transform;
                }
                else if (Random_Int == 7)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[17].transform;
                }
                else if (Random_Int == 8)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[20].transform;
                }
            }
            else if (Enum_Unit == _Unit.Monster)
            {
                // Values 0..10 give eleven cases. Move_Tile_Num needs at least 27 entries.
                int Random_Int = Random.Range(0, 11);
                if (Random_Int == 0)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[0].transform;
                }
                else if (Random_Int == 1)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;
                }
                else if (Random_Int == 2)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[5].transform;
                }
                else if (Random_Int == 3)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[7].transform;
                }
                else if (Random_Int == 4)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[10].transform;
                }
                else if (Random_Int == 5)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[13].transform;
                }
                else if (Random_Int == 6)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[16].transform;
                }
                else if (Random_Int == 7)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[18].transform;
                }
                else if (Random_Int == 8)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[20].transform;
                }
                else if (Random_Int == 9)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[23].transform;
                }
                else if (Random_Int == 10)
                {
                    Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[26].transform;
                }
            }
        }
    }

    // 1-4) 보스  구현 .
    void Boss4_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);

            // This overwrites the shared Weapon_Position. x is a float from -5 to 5.1 inclusive, y
            // is 1 and z is 0.1. Later skills that spawn from Weapon_Position use this last random
            // offset until another method sets it. For example, x 2.3 gives the offset (2.3,1,0.1)
            // before the collider rotation is applied.
            Weapon_Position = new Vector3(Random.Range(-5f, 5.1f), 1, 0.1f);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The integer range excludes 8, so Skill_Speed is 2 to 7.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(2, 8);
        }
    }
    // 2) 보스  구현 .
    void Boss4_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Skill_Dir_Qua is not set here, so this shot uses whatever rotation the last skill
            // left in it.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The follow-up runs outside the rate gate. A retrigger within one second queues a
            // second strike.
            StartCoroutine(Ienum_Boss4_Skill_2());
        }
    }

    IEnumerator Ienum_Boss4_Skill_2()
    {
        yield return new WaitForSeconds(1f);
        // After one second, one of nine tiles is chosen. Move_Tile_Num needs at least 21 entries.
        int Random_Tile = Random.Range(0, 9);
        if (Random_Tile == 0)
        {
            Boss4_Skill_2_Serve(0);
        }
        else if (Random_Tile == 1)
        {
            Boss4_Skill_2_Serve(3);
        }
        else if (Random_Tile == 2)
        {
            Boss4_Skill_2_Serve(5);
        }
        else if (Random_Tile == 3)
        {
            Boss4_Skill_2_Serve(7);
        }
        else if (Random_Tile == 4)
        {
            Boss4_Skill_2_Serve(10);
        }
        else if (Random_Tile == 5)
        {
            Boss4_Skill_2_Serve(13);
        }
        else if (Random_Tile == 6)
        {
            Boss4_Skill_2_Serve(16);
        }
        else if (Random_Tile == 7)
        {
            Boss4_Skill_2_Serve(18);
        }
        else if (Random_Tile == 8)
        {
            Boss4_Skill_2_Serve(20);
        }
    }

    /// <summary>
    /// This schedules 15 spawns on the same tile, each with its own delay from 0 to 1.2 s. With the
    /// one-second wait before it, the whole burst lands between 1.0 and 2.2 seconds after
    /// Boss4_Skill_2 fired.
    /// </summary>
    void Boss4_Skill_2_Serve(int Tile_Num)
    {
        for (int i = 0; i < 15; i++)
        {
            StartCoroutine(Ienum_Boss4_Skill_2_Serve_1(Random.Range(0f, 1.2f), Tile_Num));
        }
    }

    IEnumerator Ienum_Boss4_Skill_2_Serve_1(float Temp_Float, int Tile_Num)
    {
        yield return new WaitForSeconds(Temp_Float);
        // This uses Skill_Prefab[2] rather than Skill_Prefab_Copy, so the array needs at least
        // three entries. The spawn point is the tile's position plus a random x and y from -1 to
        // 1.1, with identity rotation, so it does not depend on the boss's facing.
        Skill_Instantiate = Instantiate(Skill_Prefab[2], Map_Tile.Move_Tile_Num[Tile_Num].transform.position +
            new Vector3(Random.Range(-1f, 1.1f), Random.Range(-1f, 1.1f), 0), Quaternion.identity) as GameObject;
    }

    // 1-5) 보스5 구현
    void Boss5_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // The integer range gives -30 to 29, and Skill_EngleVal is ignored, so the spread is
            // around the boss's own facing.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(-30, 30));

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    // 2) 
    void Boss5_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Angle_Offset (0..29) turns the whole ring. The loop visits 0, 30 … 330, which gives
            // twelve shots in one frame. For example, offset 12 fires at 12°, 42° … 342°.
            int Angle_Offset = Random.Range(0, 30);
            for (int i = 0; i < 360; i += 30)
            {
                Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, i + Angle_Offset);

                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                    Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            }
        }
    }
    // 3) 
    void Boss5_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // The float Random.Range includes both ends, so the aim wobbles by up to ±5°. For
            // example, Skill_EngleVal 180 fires between 175° and 185°.
            float Temp_Float = Random.Range(-5f, 5f);


            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal + Temp_Float);

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }



    // 1) 보스 6. 보스
    void Boss6_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // The jitter runs from -30 to 31. For example, Skill_EngleVal 90 fires between 60° and
            // 121°.
            float Temp_Float = Random.Range(-30f, 31f);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal + Temp_Float);

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position,
                Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    // 2) 보스 6. 보스
    void Boss6_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // 총 3번돌린다
            for (int s = 0; s < 3; s++)
            {
                // Vector3 is a struct passed by value, so each coroutine keeps the offset it was
                // given even though the field changes on the next line. After the loop,
                // Weapon_Position stays at (0.85,-0.13,-0.1) for later skills.
                Weapon_Position = new Vector3(-0.93f, 0.08f, -0.1f);
                // The angle is an integer from -30 to 30 inclusive, fixed when the shot is
                // scheduled.
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.8f, 0.1f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.6f, 0.36f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.51f, 0.42f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.45f, 0.52f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.31f, 0.57f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.15f, 0.68f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.22f, 0.62f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.42f, 0.57f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.55f, 0.45f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.62f, 0.38f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.86f, 0.15f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.98f, 0.07f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.87f, -0.05f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.85f, -0.13f, -0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2((Random.Range(0f, 8.1f)), Random.Range(-30, 31), Weapon_Position));
            }
        }
    }

    /// <summary>
    /// This spawns from Temp_Vector3, not Weapon_Position, so the offset is the one fixed at
    /// scheduling. The boss's position and rotation are read when the delay ends.
    /// </summary>
    IEnumerator IEnum_Boss6_Skill_2(float Temp_Float, int Angle, Vector3 Temp_Vector3)
    {
        yield return new WaitForSeconds(Temp_Float);

        // The integer range gives indices 1 to 4, so index 0 is never chosen here. Skill_Prefab
        // needs at least five entries.
        int Random_Skill = Random.Range(1, 5);

        // The shared Skill_Dir_Qua is set just before its use in the same step, so the 45
        // overlapping coroutines do not mix angles.
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Angle);
        Skill_Instantiate = Instantiate(Skill_Prefab[Random_Skill], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Temp_Vector3,
            Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
    }
}
