using UnityEngine;

public partial class Boss_SkillTable_Script : MonoBehaviour {

    [HideInInspector]
    public int Skill_Random; // Random함수를 사용하고 난뒤 숫자가 여기에 저장된다.
    int Skill_Number_Copy; // Skill_Random숫자를 복사 내지는 임시로 담아둔다. Main에서 충돌처리 하기 위함.

    bool Skill_info; // 스킬을 사용했는지 안했는지를 판단하는 변수

    float Skill_Stay_Time; // 스킬을 사용하고 난뒤에 해당 클래스에 머물러있는 시간
    float Skill_Stay_Val; // 스킬을 사용하고 난뒤에 해당 클래스에 머물러있는 시간의 변수값, 임시로 저장해두는 변수

    float Skill_Delay_Time; // 해당 스킬 스크립트가 작동하여 긴 대기시간을 거치게 된다. 이에 대한 대기시간 변수
    float Skill_Delay_Val; // 해당 스킬 스크립트가 작동하여 긴 대기시간을 거치게 된다. 이에 대한 대기시간의 변수값, 임시로 저장해두는 변수

    float Skill_Attack_Time; // 스킬을 사용하고 나서 바로 공격하는게 아님, 콜라이더가 활성화 되기까지 대기하는 시간이 필요하다. 그에 대한 대기 변수
    float Skill_Attack_Val; // 스킬을 사용하고 나서 바로 공격하는게 아님, 콜라이더가 활성화 되기까지 대기하는 시간이 필요하다. 그에 대한 대기의 변수값, 임시로 저장해두는 변수

    float Skill_Rate_Time; // 리턴을 하게 되면 반드시 Rate라는 값을 Return 뒤에 써주어야 한다.
    float Skill_Rate_Val; // ★★ Return하는 마지막에 Rate의 값을 원래 값으로 저장시켜줍니다, Rate에 값을 넣기위해 따로 만든 변수입니다.

    Vector3 Weapon_Position; // 웨폰의 Skill_EngleVal값을 잡아준 포지션.
    Quaternion Skill_Dir_Qua = Quaternion.identity;

    // ★ Skill_EngleVal의 값이 0이되면 보스의 정면이 되어 벽을 뚫고 나가게 된다. 따라서 옆면이 되게 90도씩 변경시켜 줘야하니
    // 90도씩 곱해줄 준비가 되어 있어야 한다.

    int Skill_EngleVal;

    public _Boss Enum_Boss;
    public _Unit Enum_Unit;

    public GameObject Boss_Colider;
    public GameObject Player_Colider;
    public WayPoint_Top_Script Map_Tile;
    public Entire_Enemy_Move Entire_Enemy_Move;
    public Enemy_Hpbar_Script Enemy_Hpbar_Script;
    public Entire_AutoLook Entire_AutoLook; // 유닛의 자동회전을 담당하는 스크립트, 해당 유닛의 방향이 고정된다.

    Transform Transform_This_Obj;
    Transform Transform_Boss_Colider;
    Transform Transform_Player_Colider;

    public GameObject[] Skill_Prefab; // 스킬 이펙트 프리팹
    GameObject Skill_Prefab_Copy;
    GameObject Skill_Instantiate;

    public Animator Boss_Ani;

    public AudioClip[] Boss_Voice_Sound; // 스킬마다 맞는 목소리 사운드를 줄 수 있도록 처리함.

    public event SkillEvent SkillBox;

    public delegate void SkillEvent();

    void Start () {

        // Units that are neither Boss, Monster nor Etc_Ene get no delay setup and no skill start.
        if (Enum_Unit == _Unit.Boss)
        {
            // 해당 스킬 사용후 커질 대기시간을 초기 변수로 저장.
            Skill_Delay_Val = Time.timeSinceLevelLoad + 5.0f;

            // 시작할 때는 스킬을 사용한 상태로 두어 대기시간 동안 공격하지 않게 한다.
            Skill_info = true;

            // 딜리게이트 초기화
            SkillBox = null;

            // 시작하자마자 딜레이를 줘서 공격 못하게.
            StartCoroutine(IEnum_DelayTime(Skill_Delay_Val));
        }
        else if(Enum_Unit == _Unit.Monster || Enum_Unit == _Unit.Etc_Ene)
        {
            Ready_Zero();
        }

        // 해당 오브젝트의 Transform을 기억시키기
        Transform_This_Obj = gameObject.GetComponent<Transform>();

        // This stays null when no collider is assigned.
        if (Boss_Colider != null)
        {
            Transform_Boss_Colider = Boss_Colider.gameObject.GetComponent<Transform>();
        }

        if (Player_Colider != null)
        {
            Transform_Player_Colider = Player_Colider.gameObject.GetComponent<Transform>();
        }
	}
	
	void Update () {
		
        // SkillBox값이 null이 아니면 각 상황에 맞는 메소드 사용
        if(SkillBox != null)
        {

            // This runs every frame, and the null check is needed because invoking an empty
            // delegate throws.
            SkillBox();
        }
	}

    /// <summary>
    /// 무언가를 구현하기 전에 Time이랑 비교하기 위해서
    /// </summary>
    public void Ready_Zero()
    {
        // The baseline is the current level time with no offset, unlike the boss, which starts 5 s
        // ahead.
        Skill_Delay_Val = Time.timeSinceLevelLoad;
        Skill_info = false;
        SkillImplement_Method();
    }

    void Move_UnAble()
    {
        // 스킬을 사용했다잉 -> 지정한 스킬 -> 지정후 딜레이만큼 대기
        // 움직임관련 Stop관련 메소드를 사용하여 스킬을 사용하는 동안 멈추게 한다.
        if(Entire_Enemy_Move != null)
        {
            // The string must match the invoked method name exactly, or nothing is cancelled.
            Entire_Enemy_Move.CancelInvoke("Direction_Time");
        }

        if(Entire_Enemy_Move != null)
        {
            // 0 stops the unit here, and Move_Able sets it back to 1.0 for a boss.
            Entire_Enemy_Move.Stop_Speed = 0.0f;
        }

        if(Boss_Ani != null)
        {
            Boss_Ani.SetBool("Boss_MoveStop", false);
        }

        if(Boss_Ani != null)
        {
            Boss_Ani.SetBool("Boss_MoveRun", false);
        }
    }

    void Move_Able()
    {
        // Only a boss resumes here; monsters and other units stay stopped after Move_UnAble.
        if (Enum_Unit == _Unit.Boss)
        {
            if (Entire_Enemy_Move != null)
            {
                // Cancel before re-arming so that a second call does not stack another repeating
                // "Direction_Time" invoke on the same component.
                Entire_Enemy_Move.CancelInvoke("Direction_Time");
            }

            if (Boss_Ani != null)
            {
                Boss_Ani.SetBool("Boss_MoveStop", false);
            }

            if (Boss_Ani != null)
            {
                Boss_Ani.SetBool("Boss_MoveRun", false);
            }

            if (Entire_Enemy_Move != null)
            {
                // The first call comes after 1 s, then repeats every StageBoss_DriTime seconds
                // until it is cancelled.
                Entire_Enemy_Move.InvokeRepeating("Direction_Time", 1.0f, Entire_Enemy_Move.StageBoss_DriTime);
            }

            if (Entire_Enemy_Move != null)
            {
                Entire_Enemy_Move.Stop_Speed = 1.0f;
            }
        }
    }
}
