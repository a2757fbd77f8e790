using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public enum _Skill_Target
{
    Player,           // 타겟 대상이 있을때
    None,              // 타겟 대상이 없을때
}

public enum _Skill_Move
{
    Base,               // 레지던스 페이즈3 스킬  + 레지던스 파괴 패턴 스킬
    Diagonal,        // 레지던스 페이즈3 스킬
    Rotation,          // 레지던스 페이즈3 스킬
    Guided,           // 레지던스 페이즈3 스킬
    Stop,              // 레지던스 파괴 패턴 스킬
}

public enum _Skill_Speed
{
    Normal,              // 기존 속도 그대로
    Accelation,           // 스킬 오브젝트 가속
    Resistance,            // 스킬 오브젝트 감속
}

public enum _Skill_Destory
{
    Base,                           // 스킬 오브젝트가 타겟팅 대상에 닿았을때 파괴
    Nothing_Time,               // 스킬 오브젝트가 자기 스스로 시간에 의해 파괴
    Base_Time,                    // 스킬 오브젝트가 타겟팅 대상이 있을때, 지형지물에 닿거나 시간에 의해 파괴
    Position,                        // 타겟팅의 좌표값이 도달했을때
    Player_Crash,                 // 플레이어의 몸체에 충돌했을시
    Stay,                            // 플레이어의 몸체 영역 안에 지속 상태일때
    Player_Crash_Time,       // 플레이어의 몸체에 충돌한후 시간에 의해 파괴
    Prefab_Crash_Time,        // 방어적 스킬 사용후 시간이 지날떄 파괴
}

public enum _Skill_Create
{
    Nothing,               // 추가적인 스킬 오브젝트 생성 없음
    Base,                  // 스킬 오브젝트가 파괴시 추가적인 스킬 오브젝트 생성(아이템 같이 떨어지는 셋팅에 사용)
    Boss5_4,            // 스킬 오브젝트가 파괴시 장판 오브젝트이 생성
    Boss6_3,             // 마지막 도달시 생성
    Boss6_5,             // 시간마다 생성
    Boss7_2,               // 원형모양으로 생성
    Boss9_6,             // 자기자신에게 플레이어가 닿아있을때 생성
    Boss11_4,            // 시정거리 안에 플레이어가 도달시 바로 밑에 추가적인 스킬오브젝트 생성,
    Boss14_2,            // 플레이어에게 도달시 생성(중간 레이저 형태로 소환시 추가)
    Boss14_4,             // 플레이어 충돌하면 보스 몸체와 충돌시 생성
    Boss15_4,             // 원형모양 생성
    Boss16_2,              // 우산 떨어지기	
}

public enum _Skill_ImpactLink                // 피격후 추가적인 셋팅 이펙트 설정
{
    Nothing,        // 추가적인 효과가 없을때
    Stun,             // 기절일 경우
    Slow,             // 슬로우 상태일경우
    Continue,        // 출혈 상태일경우
    Dark,             // 맵을 암흑으로 일시적 가릴때
    Curse,           // 능력치 변이상태일때
}

/// <summary>
/// One boss skill object. Start turns the five inspector settings into per-frame steps on
/// Skill_AddApply, into timers, and into a Tag_On value that OnTriggerEnter uses to pick the
/// collision rule.
/// </summary>
public class Boss_SkillPrefab_Script : MonoBehaviour {

 //  - - - - - - - - - - - - - - - - - - - - - - - - - Inspector Param Start - - - - - - - - - - - - - - - - - - - - - - - - -

 	public _Skill_Target Skill_TargetType;  // 스크립트에 할당된 객체 타겟
	public _Skill_Move Skill_MoveType;  // 이동 경로
	public _Skill_Speed Skill_SpeedType;  // 스피드 종류
	public _Skill_Destory Skill_DestroyType;  // 파괴 종류 (충돌 or 타겟팅 위치 or 시간 or 목적지 도달시)
	private string Tag_On;  // 오브젝트 (스킬)의 상태

	public _Skill_Create SKill_CreateType;  //  스킬 파괴후 다른 스킬 생성 종류
	public _Skill_ImpactLink SKill_ImpactType;  // 스킬에 의해 피격후 추가 이펙트 상태

	public GameObject[] PlayerHit_Healt_Prfeab;
	public GameObject PlayerHit_Barrier_Prefab;
	public GameObject SkillDestory_Prefab;

	private GameObject Tagged_Obj;  // 오브젝트 (스킬)이 타겟팅 시킬 오브젝트 (주로 플레이어)
	private float Random_Damage;
	public Vector3 Player_HitImpact_Move;  // 플레이어에게 맞았을때 위치 좌표값

	public Vector2 DeadLimit;  // 판정 제한 높이
	private float deadHeight_x;  // 판정 제일 낮은 높이
	private float deadHeight_y;  // 판정 젠리 낮은 높이

	public int Skill_Damage;  // 스킬 데미지
	public float Skill_Speed;  // 스킬 속도
	private Transform Transform_This_Obj;  //  오브젝트 (스킬)의 트랜스폼
	[HideInInspector]
	public Transform Target_Trans;  // 타겟팅 당하는 트랜스폼 (타겟팅 목표 - 주로 플레이어)
	[HideInInspector]
	public Transform Boss_GameObj;  // 스크립트 시전을 한 보스 트란스폼
	private Vector3 Skill_MoveVector3;
	private float Skill_Speed_Copy;
	private float Skill_Speed_Plus;
	public float Skill_LimitSpeed_Value;

	public float Skill_Rotation_Value;  // 오브젝트의 회전력 옵션
	public float Skill_Guided_Value;  // 오브젝트의 유도력 옵션
	public float Skill_DestoryTime_Value;  // 스킬 오브젝트의 파괴시간
	public int Skill_DestoryHp_Value;  // 방어 패턴형 스킬 오브젝트의 체력

	public float Skill_Impact_Value;  // 플레이어 피격후 발생되는 추가적 이펙트 유지 시간

	public GameObject Create_Prefab;  // 생성될 오브젝트 프리팹
	public Vector3 Create_Prefab_Vector3;  // 생성될 오브젝트의 시작 좌표값
	private GameObject Create_Prefab_Instantiate;  // 스킬 생성 페턴 구조체

	public Animator Boss_Skill_Ani;
	private float Guided_Base_Value;
	private bool Guided_Boosted;

	public AudioClip Boss_Skill_Init_Sound;
	private Vector3 Barrier_HitImpact_Move = new Vector3(0,0.2f,0);

//  - - - - - - - - - - - - - - - - - - - - - - - - - Inspector Param End - - - - - - - - - - - - - - - - - - - - - - - - -

    public delegate void SkillEvent ();        // 추가적으로 적용할 스킬 이벤트 정의
    public event SkillEvent Skill_AddApply;  // 이벤트 함수의 정의

    // Use this for initialization
    void Start () {
	
		if(Boss_Skill_Init_Sound != null)		        // 스킬 소환시 소리
		{
			audio.PlayOneShot(Boss_Skill_Init_Sound);
		}

		// Cleared first so each step is added once.
		Skill_AddApply = null;
		deadHeight_x = DeadLimit.x;       // 스킬 오브젝트 파괴될 높이 판정
		deadHeight_y = DeadLimit.y;   // 스킬 오브젝트 파괴될 높이 판정

		Transform_This_Obj = this.gameObject.GetComponent<Transform>();

		// Easy halves the damage and Normal takes 80%, both truncated: 25 becomes 12 or 20. Hard
		// and any other level keep the value.
		if(PlayManager.Stage_Level == "Easy")
		{
			Skill_Damage = (int) (Skill_Damage*0.5f);
		}
		else if(PlayManager.Stage_Level == "Normal")
		{
			Skill_Damage = (int) (Skill_Damage*0.8f);
		}
		else if(PlayManager.Stage_Level == "Hard")
		{
		}

	 	if(Skill_TargetType == _Skill_Target.Player)
		{
			// Needs a scene object named "Player_Obj_Group". Boss9_6 and the Stun, Slow, Continue
			// and Curse effects rely on this Target_Trans.
			Target_Trans = GameObject.Find("Player_Obj_Group").GetComponent<Transform>();
		}
		else if(Skill_TargetType == _Skill_Target.None)
		{
		}

		if(Skill_MoveType == _Skill_Move.Base)        // 기본이동 셋팅
		{
			Skill_AddApply+= Move_Base;
		}
		else if(Skill_MoveType == _Skill_Move.Diagonal)  // 대각선 이동
		{
			// Normalized so diagonal speed matches straight speed.
			Skill_MoveVector3 = new Vector3(-1,-1,0).normalized;
			Skill_AddApply+= Move_Diagonal;
		}
		else if(Skill_MoveType == _Skill_Move.Rotation)  //  그 자리에서 회전
		{
			Skill_MoveVector3 = new Vector3(0,0,Skill_Rotation_Value);
			Skill_AddApply+= Move_Rotation;
		}
		else if(Skill_MoveType == _Skill_Move.Guided)  //  타겟팅 대상의 유도 이동
		{							
			Skill_MoveVector3 = new Vector3(0,-1,0);
			Skill_AddApply+= Move_Guided;

			Guided_Base_Value = Skill_Guided_Value;
			Guided_Boosted = false;

			// From one second on, every 0.2 s, the homing rate alternates between 1.3 times the
			// base and the base.
			InvokeRepeating("Move_Guided_Serve", 1, 0.2f);
		}
		else if(Skill_MoveType == _Skill_Move.Stop)  // 정지 모드 (플레이어가 직접 파괴 시도)
		{
		}

		if(Skill_SpeedType == _Skill_Speed.Normal)
		{
		}
		else if(Skill_SpeedType == _Skill_Speed.Accelation)
		{								
			// Starts at 1% of the set speed and adds that 1% each tick until it reaches the set
			// speed. A speed of 5 starts at 0.05.
			Skill_Speed_Copy = Skill_Speed;
			Skill_Speed_Plus = Skill_Speed*0.01f;
			Skill_Speed *= 0.01f;

			InvokeRepeating("Speed_Accel", 0.1f, 0.01f);
		}
		else if(Skill_SpeedType == _Skill_Speed.Resistance)
		{
			// Falls by 1% of the set speed each tick until it reaches Skill_LimitSpeed_Value times
			// that speed. Speed 5 with limit 0.2 ends at 1.
			Skill_Speed_Copy = Skill_Speed*Skill_LimitSpeed_Value;
			Skill_Speed_Plus = Skill_Speed*0.01f;

			InvokeRepeating("Speed_Resis", 0, 0.01f);
		}

		// Tag_On chooses which branch of OnTriggerEnter applies.
		if(Skill_DestroyType == _Skill_Destory.Base)  // 타겟팅 대상에 닿았을때 파괴 셋팅
		{
			Tag_On = "Base";
		}
		else if(Skill_DestroyType == _Skill_Destory.Nothing_Time)  // 기본적으로 시간에 따른 파괴 셋팅
		{					
			Tag_On = "None";
			StartCoroutine(Destory_Time(Skill_DestoryTime_Value));
		}
		else if(Skill_DestroyType == _Skill_Destory.Base_Time) 
		{						
			Tag_On = "Base";
			StartCoroutine(Destory_Time(Skill_DestoryTime_Value));
		}
		else if(Skill_DestroyType == _Skill_Destory.Position) 
		{						
			Tag_On = "None";
			Skill_AddApply+= Destory_Position;
		}
		else if(Skill_DestroyType == _Skill_Destory.Player_Crash) 
		{						
			Tag_On = "Player_Crash";
		}
		else if(Skill_DestroyType == _Skill_Destory.Stay) 
		{						
			Tag_On = "Stay";
			StartCoroutine(Destory_Time(Skill_DestoryTime_Value));
		}
		else if(Skill_DestroyType == _Skill_Destory.Player_Crash_Time) 
		{						
			Tag_On = "Player_Crash";
			StartCoroutine(Destory_Time(Skill_DestoryTime_Value));
		}
		else if(Skill_DestroyType == _Skill_Destory.Prefab_Crash_Time) 
		{			// 스킬끼리 충돌시
			Tag_On = "Prefab_Crash";
			StartCoroutine(Destory_Time(Skill_DestoryTime_Value));
		}

		switch(SKill_CreateType)
		{
			case _Skill_Create.Nothing :
			case _Skill_Create.Base :		
			break;

			case _Skill_Create.Boss6_3 :			
				StartCoroutine(Ieum_Boss6_3(1.2f));
				Skill_AddApply += Boss6_3_Method;
			break;

			case _Skill_Create.Boss6_5 :								
				InvokeRepeating("Boss6_5_Method", 0.05f, 0.1f);
			break;

			case _Skill_Create.Boss7_2 :
				// Boss7_2 replaces the inspector lifetime with a random 3-6 s and spawns its ring
				// 0.1 s before it is destroyed.
				Skill_DestoryTime_Value = Random.Range(3f,6f);
				StartCoroutine(Ieum_Boss7_2(Skill_DestoryTime_Value - 0.1f));
				StartCoroutine(Destory_Time(Skill_DestoryTime_Value));
			break;

			case _Skill_Create.Boss9_6 :
				// Needs the Player target set above, and Boss_GameObj assigned by the spawner
				// before Start. From one second on, every 3 s, the boss heals 5 and Stay damage
				// hits the player collider.
				Tagged_Obj = Target_Trans.FindChild("Player_Colider").gameObject;
				Boss_GameObj.GetComponent<Enemy_Hpbar_Script>().Potion_Text_Value = "5";  // 플레이어 힐량 출력
				InvokeRepeating("Boss9_6_Method", 1.0f, 3.0f);		
				InvokeRepeating("Stay_Damage_Method", 1f, 3f);
			break;

			case _Skill_Create.Boss11_4 :				
				StartCoroutine(Ieum_Boss11_4(Skill_DestoryTime_Value-0.1f));
			break;

			case _Skill_Create.Boss14_2 :
				StartCoroutine(Ieum_Boss7_2(Skill_DestoryTime_Value - 0.1f));
				StartCoroutine(Destory_Time(Skill_DestoryTime_Value));
			break;

			case _Skill_Create.Boss14_4 :
				 // Overrides the Tag_On set from the destroy type, so only the boss branch of
				 // OnTriggerEnter applies.
				 Tag_On = "Boss";    // 추가적으로 보스 태그 부여 (보스와 부딪힐떄)
				 Target_Trans = GameObject.Find("Boss_Colider").GetComponent<Transform>();
			 break;

			case _Skill_Create.Boss15_4 :				
				StartCoroutine(Ieum_Boss15_4(Skill_DestoryTime_Value-0.1f));
			break;

			default :
			break;
		}
	}

	// Update is called once per frame
	void Update () {

		// DeadLimit gives the half width and half height of a box around the origin. Leaving the
		// box destroys the object, so both components must be positive. Destroy takes effect at
		// frame end, so the steps below still run this frame.
		if((Transform_This_Obj.position.x > (deadHeight_x)) || (Transform_This_Obj.position.x < -(deadHeight_x)) || (Transform_This_Obj.position.y > (deadHeight_y)) || (Transform_This_Obj.position.y < -(deadHeight_y)))
		{
			 Destroy(this.gameObject);
		}

       if(Skill_AddApply != null)
        {
            Skill_AddApply();   // 해당 이벤트 실행
        }
	}

	void Move_Base ()            // 기본이동 셋팅
	{
		// Translate works in local space, so "down" follows the object's rotation.
		Transform_This_Obj.Translate(Vector3.down*Skill_Speed*Time.deltaTime);  // 밑으로 속도만큼 내려감
	}

	void Move_Diagonal ()   // 대각선 이동 셋팅
	{						
		Transform_This_Obj.Translate(Skill_MoveVector3*Skill_Speed*Time.deltaTime);  // 정의된 방향으로 내려감
	}

	void Move_Rotation ()   // 그 자리에서 회전
	{						
		Transform_This_Obj.Translate(Vector3.down*Skill_Speed*Time.deltaTime);  // 밑으로 내려감

		Quaternion Rotation_Vector_Value = Quaternion.identity;                                    // 회전력 적용
		Rotation_Vector_Value.eulerAngles = Skill_MoveVector3;
		// Each frame eases part of the way towards a further Skill_Rotation_Value degrees about z,
		// which gives a steady spin.
		Transform_This_Obj.rotation = Quaternion.Slerp(Transform_This_Obj.rotation, Rotation_Vector_Value*Transform_This_Obj.localRotation, Time.deltaTime*1.0f); 
		
	}

	void Move_Guided ()   // 타겟팅 대상의 유도 이동
	{					
		if (Target_Trans != null)
		{
			Vector3 Move_View_Angle = (Target_Trans.position - Transform_This_Obj.position).normalized;              // 내위치에서 타겟의 위치 결과를 노멀라이징						        
			// Vector3.Angle is unsigned (0 to 180), so when the target is to the left it becomes
			// 360 minus the angle. A target straight left gives 90, then 270, which turns local
			// down towards -x.
			float Rotation_Value = Vector3.Angle(Skill_MoveVector3, Move_View_Angle);                                         // 각도 판별
			if(Target_Trans.position.x < Transform_This_Obj.position.x)
			{
				Rotation_Value = 360- Rotation_Value ;
			}
			
			Quaternion Play_Rotation_Vector_Value = Quaternion.identity;                                                                // 회전력 적용
			Play_Rotation_Vector_Value.eulerAngles = new Vector3(0,0, Rotation_Value);						
			// A higher Skill_Guided_Value turns faster.
			Transform_This_Obj.rotation = Quaternion.Slerp(Transform_This_Obj.rotation, Play_Rotation_Vector_Value, Time.deltaTime*Skill_Guided_Value); 

			Transform_This_Obj.Translate(Vector3.down*Skill_Speed*Time.deltaTime);  // 밑으로 내려감		
		}
	}

	void Move_Guided_Serve ()               // 타겟팅 대상의 따라 제어
	{					
			if(!Guided_Boosted)
			{
				Skill_Guided_Value = Guided_Base_Value*1.3f;
				Guided_Boosted = true;
			}
			else if(Guided_Boosted)
			{
				Skill_Guided_Value = Guided_Base_Value;
				Guided_Boosted = false;
			}
	}

	void Speed_Accel ()          //  스피드 가속
	{						
		if(Skill_Speed_Copy>Skill_Speed) // +
		{
			Skill_Speed += Skill_Speed_Plus;
		}
		else if(Skill_Speed_Copy<Skill_Speed) // Over
		{
			Skill_Speed = Skill_Speed_Copy;
		}
	}

	void Speed_Resis ()          // 스피드 저하
	{						
		if(Skill_Speed_Copy<Skill_Speed) // -
		{
			Skill_Speed -= Skill_Speed_Plus;
		}
		else if(Skill_Speed_Copy>Skill_Speed) // Over
		{
			Skill_Speed = Skill_Speed_Copy;
		}
	}

	IEnumerator Ieum_Boss6_3 (float Temp_Time) //  마지막 도달시 스킬 생성
	{							
		yield return new WaitForSeconds(Temp_Time);
		// The spawned object must carry Boss_SkillPrefab_Script, because Boss6_3_Method calls its
		// Destroy_Method.
		Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position+Create_Prefab_Vector3, Quaternion.identity) as GameObject;
	}

	void Boss6_3_Method() // 마지막 도달시 스킬 생성
	{						
		if(Create_Prefab_Instantiate != null)
		{
			// Once the spawned object is lower than this one, both are destroyed.
			if(Create_Prefab_Instantiate.transform.position.y < Transform_This_Obj.position.y)
			{                                                                                                             // 나보다 내려가면 파괴
				Create_Prefab_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Destroy_Method();
				Destroy_Method();
			}
		}
	}
	void Boss6_5_Method() // 지속적 스킬 생성
	{						
		Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position+Create_Prefab_Vector3, Transform_This_Obj.rotation) as GameObject;
	}
	IEnumerator Ieum_Boss7_2 (float Temp_Time) // 원형모양 스킬 생성
	{					
		yield return new WaitForSeconds(Temp_Time);

		Quaternion View_Dir_Qua = Quaternion.identity;		
		// Twelve copies, one every 30 degrees from 0 to 330.
		for(int Angle=0; Angle<360; Angle+=30)
		{
			View_Dir_Qua.eulerAngles = new Vector3(0, 0, Angle);
			Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position+Create_Prefab_Vector3, View_Dir_Qua) as GameObject;
		}		
	}
	void Boss9_6_Method() // 출혈 타겟에 대상이 닿고 있을때 스킬 생성
	{						
		// Heals only while the boss's CapsuleCollider is enabled.
		if(Boss_GameObj.GetComponent<CapsuleCollider>().enabled) // 보스가 자기 자신이라면
		{
			Boss_GameObj.GetComponent<Enemy_Hpbar_Script>().Health_CurrentVal += 5;
			Boss_GameObj.GetComponent<Enemy_Hpbar_Script>().Effect_Text_Create("Potion");
		}
	}

	IEnumerator Ieum_Boss11_4 (float Temp_Time) // 하늘에서 떨어지는 장판 패턴
	{					
		yield return new WaitForSeconds(Temp_Time);

		Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position, Quaternion.identity) as GameObject;                                 // 해당 장판 고정으로 나옴
		// The spawned prefab needs a child "Boss_Colider" with Entire_AutoLook, and the scene
		// needs a "Player_Colider".
		Create_Prefab_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Entire_AutoLook>().Target_Pos = GameObject.Find("Player_Colider").transform;     // 플레이어 팔로우
	}

	IEnumerator Ieum_Boss15_4 (float Temp_Time) // 파괴 스킬 생성
	{				
		yield return new WaitForSeconds(Temp_Time);
		// Four copies along the diagonals.
		Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position+Create_Prefab_Vector3, Quaternion.Euler(0,0,45)) as GameObject;
		Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position+Create_Prefab_Vector3, Quaternion.Euler(0,0,135)) as GameObject;
		Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position+Create_Prefab_Vector3, Quaternion.Euler(0,0,225)) as GameObject;
		Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position+Create_Prefab_Vector3, Quaternion.Euler(0,0,315)) as GameObject;
	}

	public void Destroy_Method ()   // 강제적 파괴시
	{						
		if(SkillDestory_Prefab != null)
		{
			Instantiate(SkillDestory_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
		}

		// With no arguments this cancels every Invoke on this script, including the Boss9_6 and
		// Stay repeats.
		CancelInvoke ();              // 출혈 스킬의 모든 함수 삭제
		Destroy(this.gameObject);                    // 해당 게임 오브젝트 파괴
	}

	IEnumerator Destory_Time (float Temp_Time)  // 시간 경과시 파괴
	{				
		yield return new WaitForSeconds(Temp_Time);   // 설정된 시간 만큼 대기
		
		if(SkillDestory_Prefab != null)
		{
			Instantiate(SkillDestory_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
		}

		CancelInvoke ();              // 출혈 스킬의 모든 함수 삭제
		Destroy(this.gameObject);     // 자기 스킬 파괴
	}

	void Destory_Position () // 위치 경과시 파괴
	{						
		// A squared distance under 0.1 means within about 0.32 units. Needs Target_Trans.
		if((Target_Trans.position - Transform_This_Obj.position).sqrMagnitude < (0.1f))  // 타겟팅 당하는 좌표와 도달 하면
		{
			Create_Prefab_Instantiate = Instantiate(Create_Prefab, Target_Trans.transform.position+Create_Prefab_Vector3, Quaternion.identity) as GameObject;
			Destroy_Method();
		}
	}


	void OnTriggerEnter(Collider other) // 충돌시 타입별 변환
	{				
		if (other.gameObject.tag == ("Player_Tag") && Tag_On == "Base")  // 스킬 파괴 기본 설정
		{
			Tagged_Obj = other.gameObject;
			// An int roll of 0 to 99. Dodge_Chance 30 dodges on rolls 0-29, which is 30%. A chance
			// of 100 or more always dodges, and 0 or less never does. Detection_bool forces a
			// dodge.
			int Dodge_Roll = Random.Range(0, 100);

			if(Player_Hpbar_Script.Dodge_Chance <= Dodge_Roll && !Player_Hpbar_Script.Detection_bool)
			{			
				// The roll of 0.9 to 1.2 times replaces Skill_Damage, so any later hit from this
				// object starts from the rolled value.
				Random_Damage = Random.Range(0.9f,1.2f);
				Random_Damage *= Skill_Damage;
				Skill_Damage = (int) Random_Damage;

				// The barrier takes the hit only while it holds points, Tocuh_KeyIn is 0 and the
				// barrier is alive, and this path skips the defense multiplier. Damage of 40
				// rolled up to 44, with Afterimage 5, removes 39.
				if(Tagged_Obj.GetComponent<Player_Hpbar_Script>().Barrier_CurrentVal > 0 && Entire_Player_Move.Tocuh_KeyIn == 0 && Tagged_Obj.GetComponent<Player_Hpbar_Script>().Barrier_Bool)
				{
					Skill_Damage -= Player_Hpbar_Script.Afterimage;

					if(Skill_Damage <= 1)
					{
						Skill_Damage = 1;
					}
					
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Barrier_CurrentVal -= Skill_Damage; // 데미지 만큼 배리어 차감
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Damage_Text_Value = Skill_Damage.ToString("N0"); // 데미지 플레이어 배리어 텍스트 출력
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Barrier");
					
					if(PlayerHit_Barrier_Prefab != null)
					{
						Instantiate(PlayerHit_Barrier_Prefab, Transform_This_Obj.position+Transform_This_Obj.localRotation*Barrier_HitImpact_Move, Transform_This_Obj.rotation);
					}
				}
				else if(Tagged_Obj.GetComponent<Player_Hpbar_Script>().Barrier_CurrentVal > 0 && !Tagged_Obj.GetComponent<Player_Hpbar_Script>().Barrier_Bool)
				{
					if(SKill_ImpactType == _Skill_ImpactLink.Stun)
					{
						Target_Trans.GetComponent<Entire_Player_Move>().Stun_Method(Skill_Impact_Value);		    // 스킬 종류별 상태이상 발생
	
						if(Create_Prefab != null) // 추가적인 프리팹 옵션 생성
						{
							Create_Prefab_Instantiate = Instantiate(Create_Prefab, Target_Trans.transform.position+Create_Prefab_Vector3, Target_Trans.transform.rotation) as GameObject;
							Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Tagged_Obj.transform;		// 추가적 프리팹 활성화 시간 전달
							Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = Skill_Impact_Value;		// 추가적 프리팹 활성화 시간 전달
							Tagged_Obj.GetComponent<Player_Hpbar_Script>().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate; // 추가적 이펙트 플레이어에게 할당
						}
					}
					
					// Defense applies first, then Afterimage, with a floor of 1. Damage of 44 at
					// defense 0.5 with Afterimage 5 gives 17.
					Skill_Damage = (int) (Skill_Damage*Player_Hpbar_Script.Player_Defense);
					Skill_Damage -= Player_Hpbar_Script.Afterimage;

					if(Skill_Damage <= 1)
					{
						Skill_Damage = 1;
					}
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Health_CurrentVal -= Skill_Damage; // 데미지 만큼 차감
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Damage_Text_Value = Skill_Damage.ToString("N0"); // 데미지 플레이어 텍스트 출력
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Damage");
					
					// PlayerHit_Healt_Prfeab needs at least three entries.
					int Hit_Num = Random.Range (0,3);
					if(PlayerHit_Healt_Prfeab[Hit_Num] != null)
					{
						Instantiate(PlayerHit_Healt_Prfeab[Hit_Num], Transform_This_Obj.position+Transform_This_Obj.localRotation*Player_HitImpact_Move, Transform_This_Obj.rotation);
					}
				}
				else
				{
					if(SKill_ImpactType == _Skill_ImpactLink.Stun)
					{
						Target_Trans.GetComponent<Entire_Player_Move>().Stun_Method(Skill_Impact_Value);		    // 스킬 종류별 상태이상 발생
	
						if(Create_Prefab != null) // 추가적인 프리팹 옵션 생성
						{
							Create_Prefab_Instantiate = Instantiate(Create_Prefab, Target_Trans.transform.position+Create_Prefab_Vector3, Target_Trans.transform.rotation) as GameObject;
							Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Tagged_Obj.transform;		// 추가적 프리팹 활성화 시간 전달
							Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = Skill_Impact_Value;		// 추가적 프리팹 활성화 시간 전달
							Tagged_Obj.GetComponent<Player_Hpbar_Script>().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate; // 추가적 이펙트 플레이어에게 할당
						}
					}
					
					Skill_Damage = (int) (Skill_Damage*Player_Hpbar_Script.Player_Defense);
					Skill_Damage -= Player_Hpbar_Script.Afterimage;

					if(Skill_Damage <= 1)
					{
						Skill_Damage = 1;
					}
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Health_CurrentVal -= Skill_Damage; // 데미지 만큼 차감
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Damage_Text_Value = Skill_Damage.ToString("N0"); // 데미지 플레이어 텍스트 출력
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Damage");
					
					int Hit_Num = Random.Range (0,3);
					if(PlayerHit_Healt_Prfeab[Hit_Num] != null)
					{
						Instantiate(PlayerHit_Healt_Prfeab[Hit_Num], Transform_This_Obj.position+Transform_This_Obj.localRotation*Player_HitImpact_Move, Transform_This_Obj.rotation);
					}
				}

				// Stay objects survive a hit. Destroy is deferred, so the follow-up effects below
				// still run.
				if(Skill_DestroyType != _Skill_Destory.Stay)                    // 체류 후에는 스킬이 파괴 안됨
				{
					Destroy(this.gameObject);  // 플레이어가 부딪히면 스킬 오브젝트 파괴 
				}
				 
				if(SKill_ImpactType == _Skill_ImpactLink.Slow) // 평타 데미지 추가 옵션
				{                                                                                       				 
					Target_Trans.GetComponent<Entire_Player_Move>().Slow_Method(Skill_Impact_Value);		           // 스킬 종류별 상태이상 발생

					if(Create_Prefab != null)  // 추가적인 프리팹 옵션 생성
					{
						Create_Prefab_Instantiate = Instantiate(Create_Prefab, Target_Trans.transform.position+Create_Prefab_Vector3, Target_Trans.transform.rotation) as GameObject;
						Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Tagged_Obj.transform;		// 추가적 프리팹 활성화 시간 전달
						Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = Skill_Impact_Value;		// 추가적 프리팹 활성화 시간 전달
						Tagged_Obj.GetComponent<Player_Hpbar_Script>().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate; // 추가적 이펙트 플레이어에게 할당
					}
				}
				else if(SKill_ImpactType == _Skill_ImpactLink.Continue)
				{			
					// Bleed ticks use the damage after all reductions.
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Extra_Damage = Skill_Damage;	      // 추가적 데미지 플레이어에게 할당
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Continue_Method(Skill_Impact_Value);		   // 스킬 종류별 상태이상 발생

					if(Create_Prefab != null)                        // 추가적인 프리팹 옵션 생성
					{
						Create_Prefab_Instantiate = Instantiate(Create_Prefab, Target_Trans.transform.position+Create_Prefab_Vector3, Target_Trans.transform.rotation) as GameObject;
						Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Tagged_Obj.transform;		// 추가적 프리팹 활성화 시간 전달
						Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = Skill_Impact_Value;		// 추가적 프리팹 활성화 시간 전달
						Tagged_Obj.GetComponent<Player_Hpbar_Script>().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate; // 추가적 이펙트 플레이어에게 할당
					}
				}
				else if(SKill_ImpactType == _Skill_ImpactLink.Dark)
				{																		
					if(Create_Prefab != null)                        // 추가적인 프리팹 옵션 생성
					{
						// Create_Prefab_Vector3 is used here as a world position, not as an
						// offset.
						Create_Prefab_Instantiate = Instantiate(Create_Prefab, Create_Prefab_Vector3, Quaternion.identity) as GameObject;		
					}
				}
				else if(SKill_ImpactType == _Skill_ImpactLink.Curse)
				{                                                                                  
					Target_Trans.GetComponent<Entire_Player_Move>().Curse_Method(Skill_Impact_Value);		// 스킬 종류별 상태이상 발생

					if(Create_Prefab != null)                        // 추가적인 프리팹 옵션 생성
					{
						Create_Prefab_Instantiate = Instantiate(Create_Prefab, Target_Trans.transform.position, Target_Trans.transform.rotation) as GameObject;
						Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Tagged_Obj.transform;		// 추가적 프리팹 활성화 시간 전달
						Create_Prefab_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = Skill_Impact_Value;		// 추가적 프리팹 활성화 시간 전달
						Tagged_Obj.GetComponent<Player_Hpbar_Script>().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate; // 추가적 이펙트 플레이어에게 할당
					}
				}
			}
			else if(Player_Hpbar_Script.Dodge_Chance > Dodge_Roll || Player_Hpbar_Script.Detection_bool) // 만약 회피했다면
			{
				if(Player_Hpbar_Script.Autogenous_Index > 0)
				{
					// A dodge heals Autogenous_Index before Miss is shown.
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Health_CurrentVal += Player_Hpbar_Script.Autogenous_Index; // 회피시 힐량 
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Potion_Text_Value = Player_Hpbar_Script.Autogenous_Index.ToString("N0"); // 플레이어 힐량 출력
					Tagged_Obj.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Potion");
				}

				Tagged_Obj.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Miss"); // MISS 플로팅 현상 발생
			}
		}
		else if (other.gameObject.tag == ("Player_Tag") && Tag_On == "Stay") // 스킬 지속형 셋팅
		{						
			if(Skill_DestroyType == _Skill_Destory.Stay)
			{		
				Tagged_Obj = other.gameObject;
				// The first tick comes 0.1 s after entering, then one every 0.2 s until
				// OnTriggerExit cancels it.
				InvokeRepeating("Stay_Damage_Method", (0.1f), (0.2f)); // 데미지 적용
			}
		}
		else if (other.gameObject.tag == ("Player_Tag") && Tag_On == "Player_Crash")    // 스킬 발사체 설정
		{						
			if(Skill_DestroyType == _Skill_Destory.Player_Crash || Skill_DestroyType == _Skill_Destory.Player_Crash_Time)
			{
				// Each player touch costs one point. The last touch destroys the object, which
				// spawns its destroy effect there, so the effect below is only for the earlier
				// touches.
				Skill_DestoryHp_Value -= 1;
				if(Skill_DestoryHp_Value <= 0)
				{
					Destroy_Method();
				}

				if(Boss_Skill_Ani != null)
				{
					Boss_Skill_Ani.SetBool("Prefab_Hit",true);
				}

				if(SkillDestory_Prefab != null && Skill_DestoryHp_Value > 0)
				{
					Instantiate(SkillDestory_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
				}
				
				Target_Trans.GetComponent<Entire_Player_Move>().Elasticity_Method(); // 플레이어 밀림 현상
			}
		}
		else if (other.gameObject.tag == ("Player_Weapon") && Tag_On == "Prefab_Crash") // 플레이어의 평타에 맞았을때
		{						
			if(Skill_DestroyType == _Skill_Destory.Prefab_Crash_Time)
			{
				Skill_DestoryHp_Value -= 1; // 데미지를 등록했다면 하나 삭감 
				// The player's weapon object is destroyed on contact.
				Destroy(other.gameObject); // 평타 파괴
				
				if(SKill_CreateType == _Skill_Create.Boss16_2) // 우산 제외로 추가 생성
				{
					if(Boss_Skill_Ani != null)
					{
						Boss_Skill_Ani.SetBool("Prefab_Hit",true);
					}
					
					Quaternion View_Dir_Qua = Quaternion.identity;	
					// Five copies fanned from -50 to 50 degrees in 25-degree steps, relative to
					// this object's rotation.
					View_Dir_Qua.eulerAngles = new Vector3(0, 0, -50);
					Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation*View_Dir_Qua) as GameObject;
															
					View_Dir_Qua.eulerAngles = new Vector3(0, 0, -25);
					Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation*View_Dir_Qua) as GameObject;
										
					View_Dir_Qua.eulerAngles = new Vector3(0, 0, 0);
					Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation*View_Dir_Qua) as GameObject;
										
					View_Dir_Qua.eulerAngles = new Vector3(0, 0, 25);
					Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation*View_Dir_Qua) as GameObject;
										
					View_Dir_Qua.eulerAngles = new Vector3(0, 0, 50);
					Create_Prefab_Instantiate = Instantiate(Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation*View_Dir_Qua) as GameObject;
					
					if(Skill_DestoryHp_Value <= 0)
					{
						Destroy_Method();
					}
				}
				else
				{
					if(Create_Prefab != null) // 추가적인 프리팹 옵션 생성
					{
						// Spawned at the weapon, with the offset turned by the weapon's rotation.
						Instantiate(Create_Prefab, other.gameObject.transform.position+ (other.gameObject.transform.rotation * Create_Prefab_Vector3), other.gameObject.transform.rotation);
					}	

					if(Skill_DestoryHp_Value <= 0)
					{
						Destroy_Method();
					}
				}
			}
		}
		///////////////////////////////////////////////////////////////
		else if (other.gameObject.tag == ("Etc_Tag") && Tag_On == "Base") // 보스 방어벽이 스킬 오브젝트를 받아줄때
		{												
			Tagged_Obj = other.gameObject;
			
			Random_Damage = Random.Range(0.9f,1.2f);
			Random_Damage *= Skill_Damage;
			Skill_Damage = (int) Random_Damage;
			
			// Shield objects take the rolled damage with no dodge, defense or Afterimage.
			Tagged_Obj.GetComponent<Etc_Hpbar_Script>().Health_CurrentVal -= Skill_Damage; // 데미지 만큼 차감
			Tagged_Obj.GetComponent<Etc_Hpbar_Script>().Text_Value = Skill_Damage.ToString("N0"); // 데미지 보스 텍스트 출력								
			Tagged_Obj.GetComponent<Etc_Hpbar_Script>().Effect_Text_Create("Damage");
			
			int Hit_Num = Random.Range (0,3);
			if(PlayerHit_Healt_Prfeab[Hit_Num] != null)
			{
				Instantiate(PlayerHit_Healt_Prfeab[Hit_Num], Transform_This_Obj.position+Transform_This_Obj.localRotation*Player_HitImpact_Move, Transform_This_Obj.rotation);
			}
			
			Destroy(this.gameObject);  // 스킬 오브젝트 파괴		
		}
		else if (other.gameObject.tag == ("Enemy_Tag") && Tag_On == "Boss") // 보스가 오브젝트 (스킬)를 받아줄때
		{						
			Tagged_Obj = other.gameObject;
			
			// Boss14_4 heals the boss by its difficulty-scaled damage.
			Tagged_Obj.GetComponent<Enemy_Hpbar_Script>().Health_CurrentVal += Skill_Damage; // 데미지 만큼 스스로 회복
			Tagged_Obj.GetComponent<Enemy_Hpbar_Script>().Potion_Text_Value = Skill_Damage.ToString("N0"); // 데미지 보스 텍스트 출력
			Tagged_Obj.GetComponent<Enemy_Hpbar_Script>().Effect_Text_Create("Potion");
			
			Destroy(this.gameObject);  // 스킬 오브젝트 파괴	
		}
	}

	void OnTriggerExit (Collider other)         // 장판형 스킬 이탈시
	{						
		if(other.gameObject.tag == ("Player_Tag") && Tag_On == "Stay" && Skill_DestroyType == _Skill_Destory.Stay)
		{		
			CancelInvoke ("Stay_Damage_Method"); 
		}
	}

	void Stay_Damage_Method () // 장판형 스킬 데미지
	{						
		// Skipped while the target's CapsuleCollider is disabled.
		if(Tagged_Obj.GetComponent<CapsuleCollider>().enabled) // 타겟팅 대상이 플레이어 본인이라면
		{
			// Area damage has no roll, defense or Afterimage, and unlike direct hits it ignores
			// Barrier_Bool.
			if(Tagged_Obj.GetComponent<Player_Hpbar_Script>().Barrier_CurrentVal > 0 && Entire_Player_Move.Tocuh_KeyIn == 0) // 배리어량이 남아있다면
			{					
				if(Skill_Damage <= 1)
				{
					Skill_Damage = 1;
				}
				Tagged_Obj.GetComponent<Player_Hpbar_Script>().Barrier_CurrentVal -= Skill_Damage; // 데미지 만큼 배리어 차감

				Tagged_Obj.GetComponent<Player_Hpbar_Script>().Damage_Text_Value = Skill_Damage.ToString("N0"); // 데미지 플레이어 배리어 텍스트 출력
				Tagged_Obj.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Barrier");
				
				if(PlayerHit_Barrier_Prefab != null)
				{
					Instantiate(PlayerHit_Barrier_Prefab, Transform_This_Obj.position+Transform_This_Obj.localRotation*Barrier_HitImpact_Move, Transform_This_Obj.rotation);
				}
			}
			else // 배리어량이 0이라면
			{
				if(Skill_Damage <= 1)
				{
					Skill_Damage = 1;
				}
				Tagged_Obj.GetComponent<Player_Hpbar_Script>().Health_CurrentVal -= Skill_Damage; // 데미지 만큼 차감
				Tagged_Obj.GetComponent<Player_Hpbar_Script>().Damage_Text_Value = Skill_Damage.ToString("N0"); // 데미지 플레이어 텍스트 출력			
				Tagged_Obj.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Damage");
				
				int Hit_Num = Random.Range (0,3);
				if(PlayerHit_Healt_Prfeab[Hit_Num] != null)
				{
					Instantiate(PlayerHit_Healt_Prfeab[Hit_Num], Transform_This_Obj.position+Transform_This_Obj.localRotation*Player_HitImpact_Move, Transform_This_Obj.rotation);
				}
			}
		}
	}
}
