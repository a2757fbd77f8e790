using UnityEngine;

//오토 룩커 - 오브젝트 혹은 캐릭터가 보고 있는 방향을 찾게 해주는 녀석 
public class Entire_AutoLook : MonoBehaviour {

    //계산을 위한 디자인 패턴 - 결론적으로 MYSELF 타겟 오브젝트같은 녀석이 패턴화 , 함수가 값으로 전달된다.
    public delegate void LookEvent();
    public event LookEvent Look_Apply;
    //계산을 위한 열거형 - own계산,trace추적계산,near근접계산
    public _Look Enum_Look;
    //주인공을 찾는지 -player, monster-체력감지등
    public _Unit Enum_Unit;
    //대상의 트랜스폼
    public Transform Target_Pos;
    //대상 방향 - 벡터 3
    private Vector3 Target_Direction;

    private void Start()
    {
        //트리거 - 현재 계산의 방향을 초기화해준다.
        Look_Apply = null;
        //경로 추적에 대한 시작 트리거 
        if (Enum_Look == _Look.Trace)
            Look_Apply += new LookEvent(Trace_Method);
        else if (Enum_Look == _Look.Own)
        { }

        //주인공에 대한 시작 트리거 
        if (Enum_Unit == _Unit.Own)
        { }
        else if (Enum_Unit == _Unit.Boss)
        { }
        else if (Enum_Unit == _Unit.Monster)
        { }
    }
    private void Update()
    {
        //이 오브젝트의 함수가 있다면 시작 
        if (Look_Apply != null)
            Look_Apply();
    }
    //주인공 모션에 대한 검색 
    //몬스터,보스에 대한 추적 검색 
    //추적에 대한 정보
    private void Trace_Method()
    {
        // Vector3.Angle is unsigned, 0 to 180, so the side test mirrors it into 0 to 360. Example:
        // a target straight to the right gives 90, mirrored to 270, turning the up axis toward it.
        if (Enum_Unit == _Unit.Own)
        {
            //대상방향 = 대상 위치-현재 위치
            Target_Direction = Target_Pos.position - transform.position;
            Target_Direction.Normalize();
            //현재 돌진 각도 - up 벡터에서 타겟 방향을 빼서 구한다.
            float temp_Deg = Vector3.Angle(Vector3.up, Target_Direction);
            //만약 대상방향 위치가 우측값에 있다면 - 현재 값에서 360도를 빼준다 - 방향을 바꾼다.
            if (Target_Pos.position.x > transform.position.x)
                temp_Deg = 360 - temp_Deg;
            //에니메이션 트랜스폼에 핵심
            Quaternion temp_Rot = Quaternion.identity;
            //Euler 회전값 - 오일러 값에서 방향을 정해준다.
            temp_Rot.eulerAngles = new Vector3(0, 0, temp_Deg);
            //현재 트랜스폼은 - 트랜스폼 로테이션- 날아가는 방향이 몬스터 대상 방향으로 한다 - 보이지 않는 곳이 존재 한다.
            transform.rotation = Quaternion.Slerp(transform.rotation, temp_Rot, Time.deltaTime * 7f);
            //위에 내용이랑 비슷하지만 타겟 쪽으로 바라보게 만드는것 으로 생각하자.
        }
        else if (Enum_Unit == _Unit.Boss || Enum_Unit == _Unit.Monster)
        {
            Target_Direction = Target_Pos.position - transform.position;
            Target_Direction.Normalize();
            // Same idea with the down axis facing the target, mirrored when the target is to the
            // left. Target_Pos must be assigned.
            float temp_Deg = Vector3.Angle(Vector3.down, Target_Direction);
            if (Target_Pos.position.x < transform.position.x)
            {
                temp_Deg = 360f - temp_Deg;
            }
            Quaternion temp_Rot = Quaternion.identity;
            temp_Rot.eulerAngles = new Vector3(0, 0, temp_Deg);
            // Turn speed scales with frame time, so the easing has no fixed duration.
            transform.rotation = Quaternion.Slerp(transform.rotation, temp_Rot, Time.deltaTime * 2);
        }
    }
}
