/*
 * Runs one stage hazard chosen by Enum_Stage_Feature: slowing or damaging zones and a breakable
 * bridge react through trigger callbacks, while smog spawning and day/night fading run every frame
 * through the MapBox event that Update raises. Start does the per-feature setup, either caching
 * the components the bridge needs or subscribing the smog spawner, or starting a 20-second timer
 * that toggles day and night. The day/night timer subscribes a fade step to MapBox, and that step
 * clears MapBox itself once Sprite_Alpha reaches 0 or 255.
 */
using UnityEngine;

public class Stage_Feature_Script : MonoBehaviour
{
    // Trap Manager //
    public delegate void MapEvent();
    /// <summary>
    /// Raised once per frame by Update while it holds handlers; assigning null here drops every
    /// subscriber at once.
    /// </summary>
    public event MapEvent MapBox;

    // Map Create Feature //
    public _Stag_Feature Enum_Stage_Feature;
    public string Trap_Name;
    public GameObject Trap_Prefab;
    public GameObject[] Map_Create_Prefab;
    GameObject Instantiate_Map_Prefab;
    /// <summary>
    /// Level time after which the next smog object may spawn; starting at 0 lets the first spawn
    /// happen almost immediately.
    /// </summary>
    float Prefab_Rate_Time;

    /// <summary>
    /// Fade alpha on a 0–255 scale, stepped by 5 per frame and converted to 0–1 by hexColor.
    /// </summary>
    int Sprite_Alpha;
    float Float_Value;

    Enemy_Hpbar_Script Enemy_Hpbar_Script;
    WayPoint_Top_Script WayPoint_Top_Script;

    void Start()
    {
        if (Enum_Stage_Feature == _Stag_Feature.Bridge)
        {
            // The bridge carries its own hit-point bar, which counts the crossings it can take
            // before it breaks.
            Enemy_Hpbar_Script = gameObject.GetComponent<Enemy_Hpbar_Script>();
            WayPoint_Top_Script = GameObject.Find("Path_Obj_Group").GetComponent<WayPoint_Top_Script>();
        }
        else if (Enum_Stage_Feature == _Stag_Feature.Smog)
        {
            MapBox += Smog_Mtheod_Void;
        }
        else if (Enum_Stage_Feature == _Stag_Feature.DayNight)
        {
            if(Trap_Name == "DayNight_Move")
            { 
                // Caches the hit-point bar on the first child of the boss group, which
                // DayNight_Mtheod_Void heals when day begins.
                Enemy_Hpbar_Script = GameObject.Find("Boss_Obj_Group(Boss_20)").transform.GetChild(0).GetComponent<Enemy_Hpbar_Script>();
            }
            Sprite_Alpha = 0;
            // Starts from full night (alpha 0), so the first toggle after 20 seconds fades toward
            // day.
            InvokeRepeating("DayNight_Mtheod_Void", 20.0f, 20.0f);
        }
    }

    void Update()
    {
        if (MapBox != null)
        {
            MapBox();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (Enum_Stage_Feature == _Stag_Feature.Slow)
        {
            if (other.gameObject.CompareTag("Player"))
            {
                if (Trap_Prefab != null)
                {
                    // The spawn happens once on entering; the slow itself is applied in
                    // OnTriggerStay.
                    Instantiate(Trap_Prefab, transform.position, transform.rotation);
                }
            }
            else if (other.gameObject.CompareTag("Enemy_Line"))
            {
                if (Trap_Prefab != null)
                {
                    Instantiate(Trap_Prefab, transform.position, transform.rotation);
                }
            }
        }
        if (Enum_Stage_Feature == _Stag_Feature.Thorn)
        {
            // Uses the tag "Player_Tag", not the "Player" tag the slow zone checks, so the two
            // features react to different colliders.
            if(other.gameObject.CompareTag("Player_Tag"))
            {
                other.gameObject.GetComponent<Player_Hpbar_Script>().Health_CurrentVal -= 5;
                other.gameObject.GetComponent<Player_Hpbar_Script>().Damage_Text_Value = "5";
                other.gameObject.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Damage");
            }
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (Enum_Stage_Feature == _Stag_Feature.Slow)
        {
            if (other.gameObject.CompareTag("Player"))
            {
                // Written again on every physics step while the object stays inside, so the 0.4
                // factor holds for the whole overlap.
                other.gameObject.GetComponent<Entire_Player_Move>().TrapMove_Speed = 0.4f;
            }
            else if (other.gameObject.CompareTag("Enemy_Line"))
            {
                other.gameObject.GetComponent<Entire_Enemy_Move>().TrapMove_Speed = 0.4f;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (Enum_Stage_Feature == _Stag_Feature.Slow)
        {
            if (other.gameObject.CompareTag("Player"))
            {
                // Puts the speed factor back to 1.0 on leaving and spawns the trap prefab again,
                // this time with no rotation.
                other.gameObject.GetComponent<Entire_Player_Move>().TrapMove_Speed = 1.0f;
                if (Trap_Prefab != null)
                {
                    Instantiate(Trap_Prefab, transform.position, Quaternion.identity);
                }
            }
            else if (other.gameObject.CompareTag("Enemy_Line"))
            {
                other.gameObject.GetComponent<Entire_Enemy_Move>().TrapMove_Speed = 1.0f;
                if (Trap_Prefab != null)
                {
                    Instantiate(Trap_Prefab, transform.position, Quaternion.identity);
                }
            }
        }

        if (Enum_Stage_Feature == _Stag_Feature.Bridge)
        {
            if (other.gameObject.CompareTag("Player_Tag"))
            {
                // Each crossing that leaves the bridge costs one hit point, so a bar of 3 breaks
                // on the third exit.
                Enemy_Hpbar_Script.Health_CurrentVal -= 1;
                if (Enemy_Hpbar_Script.Health_CurrentVal <= 0)
                {
                    if (Trap_Name.Equals("Stage_10"))
                    {
                        // For Stage_10 this removes the links 11→12 and 12→13 and the reverse
                        // links 12→11 and 13→12, so movers can no longer pass through tile 12. The
                        // other stage branches cut the same pattern around a different middle
                        // tile. A mover is affected when it next enters a waypoint trigger and
                        // copies the cleared links.
                        WayPoint_Top_Script.Move_Tile_Num[11].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[12].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[12].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                        WayPoint_Top_Script.Move_Tile_Num[13].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                    }
                    else if (Trap_Name.Equals("Stage_11_1"))
                    {
                        WayPoint_Top_Script.Move_Tile_Num[6].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[7].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[7].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                        WayPoint_Top_Script.Move_Tile_Num[8].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                    }
                    else if (Trap_Name.Equals("Stage_11_2"))
                    {
                        WayPoint_Top_Script.Move_Tile_Num[10].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[11].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[11].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                        WayPoint_Top_Script.Move_Tile_Num[12].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                    }
                    else if (Trap_Name.Equals("Stage_12"))
                    {
                        WayPoint_Top_Script.Move_Tile_Num[14].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[15].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[15].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                        WayPoint_Top_Script.Move_Tile_Num[16].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                    }
                    if (Trap_Prefab != null)
                    {
                        Instantiate(Trap_Prefab, transform.position, transform.rotation);
                    }
                    // Destroying the bridge stops any further crossings from being counted.
                    Destroy(this.gameObject);
                }
            }
        }
    }

    void Smog_Mtheod_Void()
    {
        if (Prefab_Rate_Time < Time.timeSinceLevelLoad)
        {
            Prefab_Rate_Time = Time.timeSinceLevelLoad + 5.0f;

            // Spawns 8 units to the left on x at a random height between -3.6 and 3.7, and 0.5
            // units forward on z.
            Vector3 Insert_Postion = new Vector3(-8.0f, Random.Range(-3.6f, 3.7f), -0.5f);
            // The integer Random.Range leaves out its upper bound, so the index is 0, 1 or 2 and
            // Map_Create_Prefab needs at least three entries.
            Instantiate_Map_Prefab = Instantiate(Map_Create_Prefab[Random.Range(0, 3)],
                                                transform.position + Insert_Postion,
                                                Quaternion.Euler(0, 0, 90)) as GameObject;
            // Every smog prefab must carry a Boss_SkillPrefab_Script, which gets a random speed
            // between 0.3 and 0.6.
            Instantiate_Map_Prefab.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(0.3f, 0.6f);
        }
    }

    /// <summary>
    /// Called every 20 seconds. It only picks a direction when the previous fade has finished at 0
    /// or 255; if a fade is still running, the call does nothing.
    /// </summary>
    void DayNight_Mtheod_Void()
    {
        if (Sprite_Alpha == 255)
        {
            MapBox += Night_Mehtod;
            if(Trap_Name == "DayNight_Create")
            {
                // Night disables the skill table on Trap_Prefab and sets the boss speed to 0.5.
                Trap_Prefab.GetComponent<Boss_SkillTable_Script>().enabled = false;
            }
            else if (Trap_Name == "DayNight_Move")
            {
                Map_Create_Prefab[0].GetComponent<Entire_Enemy_Move>().StageBoss_Speed = 0.5f;
            }
        }
        else if (Sprite_Alpha == 0)
        {
            MapBox += Day_Method;
            if (Trap_Name == "DayNight_Create")
            {
                Trap_Prefab.GetComponent<Boss_SkillTable_Script>().enabled = true;
                // Day re-enables the skill table and calls Ready_Zero on it.
                Trap_Prefab.GetComponent<Boss_SkillTable_Script>().Ready_Zero();
            }
            else if (Trap_Name.Equals("DayNight_Move"))
            {
                // Day heals the boss by 300 hit points, shows the heal text and raises its speed
                // to 0.8.
                Enemy_Hpbar_Script.Health_CurrentVal += 300;
                Enemy_Hpbar_Script.Potion_Text_Value = "300";
                Enemy_Hpbar_Script.Effect_Text_Create("Potion");
                Map_Create_Prefab[0].GetComponent<Entire_Enemy_Move>().StageBoss_Speed = 0.8f;
            }
        }
    }

    void Night_Mehtod()
    {
        // The colour is applied before the step, so each frame shows the previous alpha. A fade
        // from 255 therefore takes 51 frames to reach 0.
        Trap_Prefab.GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Sprite_Alpha);
        if (Trap_Name.Equals("DayNight_Move"))
        {
            Map_Create_Prefab[1].GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Sprite_Alpha);
        }
        Sprite_Alpha -= 5;
        if (Sprite_Alpha <= 0)
        {
            Sprite_Alpha = 0;
            // Unsubscribes this fade step, and any other handler, so alpha rests at 0 until the
            // next toggle.
            MapBox = null;
        }
    }

    void Day_Method()
    {
        Trap_Prefab.GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Sprite_Alpha);
        if (Trap_Name.Equals("DayNight_Move"))
        {
            Map_Create_Prefab[1].GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Sprite_Alpha);
        }
        Sprite_Alpha += 5;
        if (Sprite_Alpha >= 255)
        {
            Sprite_Alpha = 255;
            // Holds alpha at 255 and stops the fade, so the next toggle starts night.
            MapBox = null;
        }
    }

    /// <summary>
    /// Divides each 0–255 channel by 255; for example an alpha of 128 gives about 0.502. The
    /// Vector4 result is used directly as a Color.
    /// </summary>
    Vector4 hexColor(float r, float g, float b, float a)
    {
        return new Vector4(r / 255, g / 255, b / 255, a / 255);
    }
}
