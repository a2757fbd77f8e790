using System;
using UnityEngine;

//소몹의 이동을 기술한 파츠
public class Entire_Etc_Move : MonoBehaviour
{
    //이동 경로
    public GameObject Path_Advance;
    public GameObject Path_Backward;
    //들어온 대상 - TAG를 받는 플레이어 
    private GameObject Tagged_Obj;
    //이동 벡터 방향 - 전진 및 후진 
    private Vector3 RightMove_Vector3, LeftMove_Vector3;
    //속력
    public float StageBoss_Speed;
    //방향 전환 시간
    public float StageBoss_DriTime;
    //런덤 방향
    public int Direction_Random;
    //웨이포인트 자체의 Advance 에ㅔ 대한 방향 - 웨이포인트의 변수값을 연결하)
    public string Advance_Path;
    public string Advance_Path2;
    public GameObject Advance_Obj;
    //웨이 포인트 자체의 Backward에 대한 방향
    public string Backward_Path;
    public string Backward_Path2;
    public GameObject Backward_Obj;

    //트랜스폼뷰
    private Transform Transform_This_Obj;

    //이 몬스터의 스테이지 종류
    public _Stage Enum_Stage;
    //이 몬스터의 종류
    public _Unit Enum_Unit;
    void Start()
    {
        //보스의 방향 지시와 지정하는 방식 설명
        InvokeRepeating("Direction_Time", 1.3f, StageBoss_DriTime);
        Transform_This_Obj = gameObject.GetComponent<Transform>();
    }
    private void Update()
    {
        //전진 후진 값 측정
        Path_Advance_Cacul();
        Path_Backward_Cacul();
        //방향이 우측일때는 -1값을 부어줌 해당 이동경로를 불러온다
        if (Direction_Random == -1)
        {
            // Speed is fixed here, with no random factor or trap multiplier.
            Transform_This_Obj.Translate(RightMove_Vector3 * StageBoss_Speed * Time.deltaTime);
            
        }
        //방향이 좌측일때는 1값을 부여 -> 해당 이동경로 불러온다.
        else if (Direction_Random == 1)
        {
            Transform_This_Obj.Translate(LeftMove_Vector3 * StageBoss_Speed * Time.deltaTime);

        }
    }

    //보스의 방향 시간
    //개체의 방향 시간을 변화 시키는 것 - this object의 키로 패턴분석.(해석을 빗겨나가면 안된다.)
    void Direction_Time()
    {
        //Int 값 
       
        if(Direction_Random == -1|| Direction_Random == 0)
        { 
            // The starting 0 falls into this branch, so the first call heads toward Path_Backward.
            // After that the direction flips on every call.
            Direction_Random = 1;
        }
        else if (Direction_Random == 1 || Direction_Random == 0)
        {
            Direction_Random = -1;
        }
    }
    //전진
    public void Path_Advance_Cacul()
    {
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
        if (Path_Backward != null)
        {
            LeftMove_Vector3 = (Path_Backward.transform.position - this.transform.position).normalized;
        }
        else if (Path_Backward == null)
        {
            LeftMove_Vector3 = Vector3.zero;
        }
    }

    //타겟 컬리션 시작 함수 
    void OnTriggerStay(Collider other)
    {
        //플레이어와 관련된 TAG가 등록되면 진행 
        if (other.gameObject.CompareTag("Player"))
        {
            //대상은 부딛힌와 일치 
            Tagged_Obj = other.gameObject;
            //플레이어 위치 = 현재 위치 
            Tagged_Obj.transform.position = gameObject.transform.position;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        // On touching the object named Advance_Path2, the object named Advance_Path takes this
        // unit as its Path_Advance. The null check makes the link only once per contact.
        if (other.gameObject.name.Equals(Advance_Path2) && Advance_Obj == null)
        {
            Advance_Obj = GameObject.Find(Advance_Path);
            Advance_Obj.GetComponent<WayPoint_Serve_Script>().Path_Advance = this.gameObject;

        }
        // Same link for the backward side, keyed by Backward_Path2 and Backward_Path.
        if (other.gameObject.name.Equals(Backward_Path2) && Backward_Obj == null)
        {
            
            Backward_Obj = GameObject.Find(Backward_Path);
            Backward_Obj.GetComponent<WayPoint_Serve_Script>().Path_Backward = this.gameObject;

        }
    }
    void OnTriggerExit(Collider other)
    {
        // Leaving unlinks the waypoint and clears the reference, so the next contact can link
        // again.
        if (other.gameObject.name.Equals(Advance_Path2) && Advance_Obj != null)
        {
            Advance_Obj.GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
            Advance_Obj = null;

        }
        if (other.gameObject.name.Equals(Backward_Path2) && Backward_Obj != null)
        {
            Backward_Obj.GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
            Backward_Obj = null;

        }
    }
}
