/*
 * Moves an enemy or boss back and forth between two waypoint objects picked by stage. After Start,
 * Direction_Time runs on a timer and rolls a direction of -1, 0 or 1 and a new speed. Update
 * recomputes unit vectors toward both waypoints every frame and translates toward the one the
 * direction selects. Serch_WayPoint is public; the waypoint starter in WayPoint_Top_Script calls
 * it to place the unit or draw its waypoints by the names "Ene_ObjPath_N" or "Our_ObjPath_N". It
 * needs Start to have run first, because the fixed-path stages write to the transform that Start
 * caches.
 */
using System;
using UnityEngine;

//적군의 이동한계를 올려주는 것과 다를바가 없다.
public class Entire_Enemy_Move : MonoBehaviour
{
    //이동 경로
    public GameObject Path_Advance;
    /// <summary>
    /// Direction_Random -1 heads for Path_Advance and 1 heads for Path_Backward. A null path turns
    /// that direction into a zero vector, so the unit stands still.
    /// </summary>
    public GameObject Path_Backward;
    //이동 벡터 방향 - 전진 및 후진 
    private Vector3 RightMove_Vector3, LeftMove_Vector3;
    //속력
    public float StageBoss_Speed;
    //방향 전환 시간
    public float StageBoss_DriTime;
    //보스 최대 속도 
    public float Boss_MaxSpeed;
    //런덤 방향
    [HideInInspector]
    public int Direction_Random;
    //런덤 속도
    [HideInInspector]
    public float Random_Speed, Stop_Speed, TrapMove_Speed; 

    //트랜스폼뷰
    private Transform Transform_This_Obj;
    //이 몬스터의 스테이지 종류
    public _Stage Enum_Stage;
    //이 몬스터의 종류
    public _Unit Enum_Unit;
    //보스의 애니메이션
    public Animator Boss_Ani;

    /// <summary>
    /// The first direction roll comes 1.3 seconds after Start and then repeats every
    /// StageBoss_DriTime seconds. Until that first roll, Direction_Random and Random_Speed are both
    /// 0, so Update moves nothing.
    /// </summary>
    void Start()
    {

        //보스의 방향 지시와 지정하는 방식 설명
        InvokeRepeating("Direction_Time", 1.3f, StageBoss_DriTime);
        // TrapMove_Speed and Stop_Speed are public multipliers. They are reset to 1 here so they
        // leave the speed unchanged until other code sets them, and setting either one to 0 halts
        // the unit.
        TrapMove_Speed = 1f;
        Stop_Speed = 1f;
        // Serch_WayPoint writes to this cached transform for the fixed-path stages, so it must not
        // be called before Start.
        Transform_This_Obj = gameObject.GetComponent<Transform>();
    }
    /// <summary>
    /// Directions are recomputed every frame because the unit moves and the paths can be
    /// reassigned. The step per second is Random_Speed × TrapMove_Speed × Stop_Speed; for example,
    /// 2.4 × 1 × 1 moves the unit 2.4 units per second toward the chosen waypoint.
    /// </summary>
    private void Update()
    {   
       //전진 후진 값 측정
        Path_Advance_Cacul();
        Path_Backward_Cacul();
        //방향이 우측일때는 -1값을 부어줌 해당 이동경로를 불러온다
        if (Direction_Random == -1)
        {
            Transform_This_Obj.Translate(RightMove_Vector3 * Random_Speed * TrapMove_Speed * Stop_Speed * Time.deltaTime);

        }
        //방향이 좌측일때는 1값을 부여 -> 해당 이동경로 불러온다.
        else if (Direction_Random == 1)
        {
            Transform_This_Obj.Translate(LeftMove_Vector3 * Random_Speed * TrapMove_Speed * Stop_Speed * Time.deltaTime);

        }
      
    }
    //몬스터 전용 웨이포인트 - 
    public void Serch_WayPoint()
    {
        // Each stage either draws two random waypoints from a numbered range or teleports the unit
        // onto fixed waypoint N and sets N+1 as advance and N-1 as backward. Stages that are not
        // listed, such as Stage_0, leave the position and paths as they are.
        switch (Enum_Stage)
        {
            case _Stage.Stage_1:
                // Random.Range with int arguments excludes the upper bound, so this draws from
                // Ene_ObjPath_28 to Ene_ObjPath_35.
                Serch_Waypoint_Base(28, 36);
                break;
            case _Stage.Stage_2:
                Serch_Waypoint_Base(18, 25);
                break;
            case _Stage.Stage_3:
                Serch_Waypoint_Base(21, 29);
                break;
            case _Stage.Stage_4:
                Serch_Waypoint_Base(21, 32);
                break;
            case _Stage.Stage_5:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_25").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_26");
                Path_Backward = GameObject.Find("Ene_ObjPath_24");
                break;
            case _Stage.Stage_6:
                // Stage_6 is the one fixed stage that uses the Our_ObjPath_ waypoints instead of
                // Ene_ObjPath_.
                Transform_This_Obj.position = GameObject.Find("Our_ObjPath_35").transform.position;
                Path_Advance = GameObject.Find("Our_ObjPath_36");
                Path_Backward = GameObject.Find("Our_ObjPath_34");
                break;
            case _Stage.Stage_7:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_38").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_39");
                Path_Backward = GameObject.Find("Ene_ObjPath_37");
                break;
            case _Stage.Stage_8:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_29").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_30");
                Path_Backward = GameObject.Find("Ene_ObjPath_28");
                break;
            case _Stage.Stage_9:
                // When neither path is set yet, the old numbers stay 0 and exclude waypoint 0, so
                // this effectively draws from 1 to 42.
                Serch_Waypoint_Base(0, 43);
                break;
            case _Stage.Stage_10:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_37").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_38");
                Path_Backward = GameObject.Find("Ene_ObjPath_36");
                break;
            case _Stage.Stage_11:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_31").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_32");
                Path_Backward = GameObject.Find("Ene_ObjPath_30");
                break;
            case _Stage.Stage_12:
                Serch_Waypoint_Base(21, 29);
                break;
            case _Stage.Stage_13:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_31").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_32");
                Path_Backward = GameObject.Find("Ene_ObjPath_30");
                break;
            case _Stage.Stage_14:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_30").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_31");
                Path_Backward = GameObject.Find("Ene_ObjPath_29");
                break;
            case _Stage.Stage_15:
                Serch_Waypoint_Base(19, 29);
                break;
            case _Stage.Stage_16:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_33").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_34");
                Path_Backward = GameObject.Find("Ene_ObjPath_32");
                break;
            case _Stage.Stage_17:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_57").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_58");
                Path_Backward = GameObject.Find("Ene_ObjPath_56");
                break;
            case _Stage.Stage_18:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_60").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_61");
                Path_Backward = GameObject.Find("Ene_ObjPath_59");
                break;
            case _Stage.Stage_19:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_22").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_23");
                Path_Backward = GameObject.Find("Ene_ObjPath_21");
                break;
            case _Stage.Stage_20:
                Transform_This_Obj.position = GameObject.Find("Ene_ObjPath_23").transform.position;
                Path_Advance = GameObject.Find("Ene_ObjPath_24");
                Path_Backward = GameObject.Find("Ene_ObjPath_22");
                break;
            case _Stage.Stage_21:
                //보스와 소몹을 구분 짓는다.
                if (Enum_Unit == _Unit.Boss)
                {
                    // Only a Boss takes fixed waypoint 24. An Etc_Ene draws from Our_ObjPath_0 to
                    // Our_ObjPath_14, and any other unit kind keeps its current paths.
                    this.transform.position = GameObject.Find("Ene_ObjPath_24").transform.position;
                    Path_Advance = GameObject.Find("Ene_ObjPath_25");
                    Path_Backward = GameObject.Find("Ene_ObjPath_23");
                }
                else if (Enum_Unit == _Unit.Etc_Ene)
                    Serch_Waypoint_PlayerZone(0, 15);
                break;
        }
    }
    //보스의 방향 시간
    //개체의 방향 시간을 변화 시키는 것 - this object의 키로 패턴분석.(해석을 빗겨나가면 안된다.)
    void Direction_Time()
    {
        //Int 값 
        Direction_Random = UnityEngine.Random.Range(-1, 2);
        // Range(-1, 2) on ints yields -1, 0 or 1. A 0 stops movement, and the animator shows this
        // by turning the run flag off and the stop flag on. A new speed is rolled on every tick
        // even when the direction is 0: the float range includes both ends, so with
        // StageBoss_Speed 2 and Boss_MaxSpeed 1.5 it gives 1.8 to 3.
        if (Direction_Random == 0 && Boss_Ani != null)
        {
            Boss_Ani.SetBool("Boss_MoveRun", false);
            Boss_Ani.SetBool("Boss_MoveStop", true);

        }
        else if (Direction_Random != 0 && Boss_Ani != null)
        {
            Boss_Ani.SetBool("Boss_MoveStop", false);
            Boss_Ani.SetBool("Boss_MoveRun", true);
        }
        //중복되는 속도
        Random_Speed = StageBoss_Speed * UnityEngine.Random.Range(0.9f, Boss_MaxSpeed);
    }
    //보스 및 몬스터의 웨이포인트
    void Serch_Waypoint_Base(int From_Num, int To_Num)
    {
        // "Ene_ObjPath_" and "Our_ObjPath_" are both 12 characters long, which is why
        // Substring(12) reads the waypoint number; Ene_ObjPath_31 parses to 31.
        string objName = "Ene_ObjPath_";
        //오브젝트 이름과 워이포트 앞이름으로 찾을 것이다.
        int Serch_Num1 = UnityEngine.Random.Range(From_Num, To_Num);
        //스테이지 1에대한 파트 항목
        int Serch_Num2 = UnityEngine.Random.Range(From_Num, To_Num);
        //전 웨이포인트 후 행동
        int Old_Advance_Num = 0;
        int Old_Backward_Num = 0;
        // The old numbers come from the current paths only when both are set. Otherwise they stay
        // 0.
        if (Path_Advance != null && Path_Backward != null)
        {
            Old_Advance_Num = int.Parse(Path_Advance.name.Substring(12));
            Old_Backward_Num = int.Parse(Path_Backward.name.Substring(12));
        }
        // This redraws until the two picks differ and each differs from the waypoint it replaces.
        // For example, with old advance 30 and old backward 29, a draw of (30, 33) or (32, 32) is
        // rejected.
        while (Serch_Num1 == Serch_Num2 || Serch_Num1 == Old_Advance_Num || Serch_Num2 == Old_Backward_Num)
        {
            //노는 식물 - 새로운 타일을 찾는다.
            Serch_Num1 = UnityEngine.Random.Range(From_Num, To_Num);
            Serch_Num2 = UnityEngine.Random.Range(From_Num, To_Num);
        }
        //찾아진 타일에대한 오브젝트를 Advvance에 넣어준다. 
        Path_Advance = GameObject.Find(objName + Serch_Num1.ToString());
        Path_Backward = GameObject.Find(objName + Serch_Num2.ToString());
    }
    /// <summary>
    /// Same selection as Serch_Waypoint_Base, but over the Our_ObjPath_ waypoints.
    /// </summary>
    void Serch_Waypoint_PlayerZone(int From_Num, int To_Num)
    {
        string objName = "Our_ObjPath_";
        //오브젝트 이름과 워이포트 앞이름으로 찾을 것이다.
        int Serch_Num1 = UnityEngine.Random.Range(From_Num, To_Num);
        //스테이지 1에대한 파트 항목
        int Serch_Num2 = UnityEngine.Random.Range(From_Num, To_Num);
        //전 웨이포인트 후 행동
        int Old_Advance_Num = 0;
        int Old_Backward_Num = 0;
        if (Path_Advance != null && Path_Backward != null)
        {
            Old_Advance_Num = int.Parse(Path_Advance.name.Substring(12));
            Old_Backward_Num = int.Parse(Path_Backward.name.Substring(12));
        }
        while (Serch_Num1 == Serch_Num2 || Serch_Num1 == Old_Advance_Num || Serch_Num2 == Old_Backward_Num)
        {
            //노는 식물 - 새로운 타일을 찾는다.
            Serch_Num1 = UnityEngine.Random.Range(From_Num, To_Num);
            Serch_Num2 = UnityEngine.Random.Range(From_Num, To_Num);
        }
        //찾아진 타일에대한 오브젝트를 Advvance에 넣어준다. 
        Path_Advance = GameObject.Find(objName + Serch_Num1.ToString());
        Path_Backward = GameObject.Find(objName + Serch_Num2.ToString());
    }
    //전진
    public void Path_Advance_Cacul()
    {
        // The vector is normalized so that speed alone sets the step length. On the waypoint
        // itself the difference is zero, and normalized stays zero.
        if (Path_Advance != null)
        {
            RightMove_Vector3 = (Path_Advance.transform.position - this.transform.position).normalized;
        }
        else if (Path_Advance == null)
        {
            RightMove_Vector3 = Vector3.zero;
        }
    }
    //후진
    public void Path_Backward_Cacul()
    {
        // Mirrors Path_Advance_Cacul for the backward waypoint and feeds LeftMove_Vector3, which
        // is used when Direction_Random is 1.
        if (Path_Backward != null)
        {
            LeftMove_Vector3 = (Path_Backward.transform.position - this.transform.position).normalized;
        }
        else if (Path_Backward == null)
        {
            LeftMove_Vector3 = Vector3.zero;
        }
    }
}
