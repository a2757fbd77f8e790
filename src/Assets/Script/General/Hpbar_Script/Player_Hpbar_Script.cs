using UnityEngine;
using UnityEngine.UI;
using System.Collections;
/// <summary>
/// Keeps the player's barrier and HP, draws both bars and the floating texts, and applies contact
/// and bleed damage. Damage_Apply runs every frame and is where barrier break and death are
/// detected.
/// </summary>
public class Player_Hpbar_Script : MonoBehaviour {
	public delegate void DamageEvent();
	public event DamageEvent Damage_Apply;//델리게이트 함수
	public GameObject Canvas_Parent_Obj;
	public GameObject Barrier_Prefab;//보호막 생성..
	GameObject Barrier_Prefab_Instantiate;//보호막 생성..
	GameObject Barrier_Prefab_Child_Instantiate;//보호막 생성..
	Transform Transform_Barrier_Prefab;//Transform
	Transform Transform_This_Obj;
	Vector3 Barrier_Prefab_Vector3 = new Vector3(0.0f,-0.5f,0.0f);//Position
	public Image BarrierBar_Controll;//Image
	float Barrier_MaxValue_Load;//// Player Data 값에서 가져온 보호막 수치....
	float Barrier_MaxValue_ControllType;//나누기 타입
	int Barrier_Recovery;//초당 보호막 회복량...
	[HideInInspector] public int Barrier_CurrentVal;//보호막 수치...
	[HideInInspector] public bool Barrier_Bool;//Start 시점에서 보호막 생성..

	public Image HealthBar_Controll;//자체 체력
	public Image HealthBar_Controll_Shadow;//자체 체력
	float Health_MaxValue_ControllType;//나누기 타입 
	[HideInInspector] public float Health_MaxVal;//Player Data 값에서 가져온 HP수치....
	[HideInInspector] public int Health_CurrentVal;//HP수치...
	[HideInInspector] public float Health_CurrentVal_Shadow;
	public Text Health_Text;//HP텍스트 수치..
	public GameObject Shield_Obj;//쉴드의 회전관련 오브젝트....
	public GameObject Barrier_Obj;//보호막 이펙트..
	public Animator Player_Barrier_ani;//보호막 애니메이션....
	public GameObject[] Unit_Obj = new GameObject[10];//유닛 색변환을 위해
	public GameObject Damage_Text_Prefab;//데미지 텍스트 프리팹...
	public GameObject Potion_Text_Prefab;//물약 텍스트 프리팹...
	public GameObject Barrier_Text_Prefab;//보호막 텍스트 프리팹...
	public GameObject Miss_Text_Prefab;//회피 텍스트 프리팹...
	GameObject Text_Instantiate;//텍스트 프리팹 생성..
	[HideInInspector] public string Damage_Text_Value;//데미지 수치값....
	[HideInInspector] public string Potion_Text_Value;//물약 수치값....
	Vector3 Fixed_Unit;

	[HideInInspector] public int Damage_Number;//데미지 횟수 
	[HideInInspector] public int Damage_Amount;//데미지 합계 
	[HideInInspector] public int Barrier_Amount;//보호막 합계 
	//보스 스킬 사용
	public static int Life_and_Death_AddDamge;//생과사 추가데미지...
	int Life_and_Death_AddDamge_Val;//생과사 계산값

	//다음 스킬에 체력 계산을 위한 변수
	public static float Player_Defense;//방어력

	//보스 패턴 1......
	public static int Afterimage;//잔상남기기
	public static int Dodge_Chance;//회피 확률..
	//보스 패턴 2......
	public static bool Detection_bool;//true - 보스밑에, false - 대쉬해서 가는중..
	//보스 패턴 새로추가.........
	public static int Autogenous_Index;//자기재생 수치......
	public static int Understanding_Index;//만취 수치......
	[HideInInspector] public GameObject Extra_Damage_Prefab_Instantiate;//추가 데미지
	[HideInInspector] public int Extra_Damage;//추가 데미지 수치
	public GameObject Death_Blood_Prefab;//사망 프리팹
	public Animator Player_Hit_Ani;//카메라 흔들림 효과..
	public Animator Player_Ani;

	//사운드 추가
	public AudioClip Player_Damge_Sound;//캐릭터 데미지
	public AudioClip Player_Defense_Sound;//방어막 데미지
	public AudioClip Player_Potion_Sound;//회복 물약
	public AudioClip Player_Miss_Sound;//회피
	public AudioClip Player_Defense_Destoy_Sound;//방어막 깨짐

	void Start () {
		//보호막 관련 설정...
		this.Barrier_Prefab_Instantiate=Instantiate(Barrier_Prefab,transform.position,Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject;//보호막 생성..
		this.Transform_Barrier_Prefab= this.Barrier_Prefab_Instantiate.GetComponent<Transform> ();//유닛 체력 캔버스의 트랜스폼...
		this.Transform_This_Obj= this.gameObject.GetComponent<Transform> ();//유닛의 트랜스폼....

		this.Barrier_Prefab_Instantiate.transform.SetParent (this.Canvas_Parent_Obj.transform);//캔버스 안으로..
		this.Barrier_Prefab_Instantiate.GetComponent<RectTransform> ().transform.localScale = new Vector3 (1.0f,1.0f,1.0f);

		Unit_MiniBar ();//유닛 미니바

		//보호막 관련....
		Barrier_MaxValue_Load = (PlayerPrefs.GetInt ("KillBoss2_Shield_Shield") + PlayerPrefs.GetInt ("KillBoss2_Value_Shield"));//체력의 수치를 여기서 변경할 것!!
		Health_MaxVal = (PlayerPrefs.GetInt ("KillBoss2_Armor_Fitness") + PlayerPrefs.GetInt ("KillBoss2_Value_Fitness"));//체력의 수치를 여기서 변경할 것!!

		//뽑기 시스템...
		if (Main_UnityAds.UnityAds_Effect) {
			// Truncated after the 20% raise: 95 becomes 114.
			this.Health_MaxVal =(int)( Health_MaxVal * 1.2f);//체력 20% 상승 
		}

		Barrier_CurrentVal = (int)Barrier_MaxValue_Load;
		Health_CurrentVal = (int)Health_MaxVal ;
		Health_Text.text=Health_CurrentVal.ToString() + "/" +Health_MaxVal.ToString();
		Barrier_Bool = true;
		// The reciprocals let a fill be current times one value: 30 of 120 is 30 * (1/120) = 0.25.
		Barrier_MaxValue_ControllType = 1.0f / Barrier_MaxValue_Load;
		Health_MaxValue_ControllType = 1.0f / Health_MaxVal;
		// Half the saved sum, truncated, never below 1: 5 gives 2, and 1 gives 0, which is raised
		// to 1.
		Barrier_Recovery = (int)((PlayerPrefs.GetInt ("KillBoss2_Shield_Repair")+PlayerPrefs.GetInt ("KillBoss2_Value_Repair")) * 0.5f);//보호막 회복수치/////................가계약 값....
		if (Barrier_Recovery < 1) {
			Barrier_Recovery = 1;
		}
		InvokeRepeating ("Barrier_Recovery_Method", 1.0f,  1.0f);//보호막 초당 회복..
		//////////보호막 관련 설정..........

		this.Damage_Apply = null;
		this.Damage_Apply += new DamageEvent (Our_MaxHp_Damage_Apply);//델리게이트 함수 등록

		Player_Barrier_ani.SetBool ("Barrier_Break",false);//보호막 파괴 부울값
		Fixed_Unit=new Vector3(0.0f, -0.15f, 0.0f);

		//보스 스킬 사용
		Damage_Number=0;Damage_Amount=0;Barrier_Amount=0;//횟수와 합계 초기화...
		// Attack sum times the saved value times 0.0101, truncated: 200 attack at value 50 gives
		// 101.
		Life_and_Death_AddDamge_Val=(int)((PlayerPrefs.GetInt ("KillBoss2_Sword_AtkPower")+PlayerPrefs.GetInt ("KillBoss2_Value_AtkPower")) * (PlayerPrefs.GetInt ("Life and death Value")) * 0.0101f);//생과사 계산값
		if (Main_UnityAds.UnityAds_Effect) {
			this.Life_and_Death_AddDamge_Val =(int)( Life_and_Death_AddDamge_Val * 1.2f);//생과사 20% 상승 
		}
		// This reduces to 1 / (1 + defense/100), a damage multiplier. 100 defense halves hits, and
		// 0 leaves them whole.
		Player_Defense=1.0f - (1.0f - (1.0f / (((0.01f) * (PlayerPrefs.GetInt ("KillBoss2_Armor_Defense")+PlayerPrefs.GetInt ("KillBoss2_Value_Defense"))) + 1.0f)));//방어력

		//다음 스킬에 체력 계산을 위한 변수
		//보스 패턴 1......
		Afterimage = PlayerPrefs.GetInt ("Afterimage Value");//잔상남기기
		Dodge_Chance = PlayerPrefs.GetInt ("Evade Value");//회피 확률..
		//보스 패턴 2......
		Detection_bool = false;//true - 보스밑에, false - 대쉬해서 가는중..
		//보스 패턴 새로추가.........
		Autogenous_Index = (int)(Health_MaxVal * (PlayerPrefs.GetInt ("Autogenous Value")) * 0.01f);//자기재생 수치......
		Understanding_Index = PlayerPrefs.GetInt ("Understanding Value");//만취 수치...
	}

	void Update () {
		//보호막 UI                      
		if (this.BarrierBar_Controll != null) {//보호막이 있을때만......
			// Only while the barrier bar exists. It is nulled when the barrier breaks.
			this.Transform_Barrier_Prefab.position = Camera.main.ViewportToScreenPoint (Camera.main.WorldToViewportPoint (this.Transform_This_Obj.position + (this.Transform_This_Obj.localRotation * this.Barrier_Prefab_Vector3)));//유닛 체력표시 실시간 움직임
			this.Transform_Barrier_Prefab.rotation = this.Transform_This_Obj.localRotation;
		}
		//보호막 UI
		this.Transform_This_Obj.localPosition = this.Transform_This_Obj.localRotation * Fixed_Unit; //본체 보호막 높낮이

		//지속적으로 호출되는 델리게이트.....
		if (this.Damage_Apply != null) {
			this.Damage_Apply ();
		}
	}

	void Unit_MiniBar (){//유닛 미니바
		this.Barrier_Prefab_Child_Instantiate = (this.Barrier_Prefab_Instantiate.transform.FindChild ("HpBar_Controll")).gameObject;//보호막 프리팹 자식
		this.BarrierBar_Controll = this.Barrier_Prefab_Child_Instantiate.GetComponent<Image> ();
	}

	void Our_MaxHp_Damage_Apply(){//////////////////////////////////////////////////////// 핵심함수 ////////////////////////////////////////////////////////
		if (this.BarrierBar_Controll != null) {//삭제된 유닛 예외........
			this.BarrierBar_Controll.fillAmount = this.Barrier_CurrentVal * this.Barrier_MaxValue_ControllType;
			// The barrier effect shows only while Tocuh_KeyIn is 0. Boss skills use the same test
			// to decide whether a hit lands on the barrier.
			if (Entire_Player_Move.Tocuh_KeyIn == 0.0f && this.Barrier_Bool) {//정지시 보호막과 힐바...
				this.Barrier_Obj.SetActive (true);//보호막 이펙트
			} else {
				this.Barrier_Obj.SetActive (false);
			}

			// Only a value below zero breaks the barrier. Exactly zero keeps it alive and
			// recovering.
			if (this.Barrier_CurrentVal < 0) {
				this.Barrier_CurrentVal = 0;
				// A null bar marks the barrier as broken: Update stops placing it, and recovery
				// stops adding.
				this.BarrierBar_Controll = null;//보호막이 파괴되서 UI 삭제.
				this.Barrier_Bool = false;//보호막 재생성도 파괴........
				CancelInvoke ("Barrier_Recovery_Method");//보호막 파괴시 회복 멈춤...
				this.Player_Barrier_ani.SetBool ("Barrier_Break",true);//보호막 파괴 부울값

				this.Player_Ani.SetBool ("Player_Sheild_Destory",true);//쉴드 파괴....
				//사운드-보호막 파괴
				audio.PlayOneShot (Player_Defense_Destoy_Sound);
				StartCoroutine (Shield_Destroy_Time());

				Destroy (this.Barrier_Prefab_Instantiate);
			}
		}

		Life_and_Death_Method ();//생과사 메서드

		this.HealthBar_Controll.fillAmount=this.Health_CurrentVal * this.Health_MaxValue_ControllType;//////////hp 바 수치 가명함수
		// Overheal from potions or dodges is cut back to the maximum here.
		if (this.Health_CurrentVal > this.Health_MaxVal) {
			this.Health_CurrentVal = (int)this.Health_MaxVal;
		}

		// Death is handled once, because the handler unsubscribes itself at the end.
		// Player_Revival subscribes it again.
		if (this.Health_CurrentVal <= 0) {
			this.Health_CurrentVal = 0;

			//사망....동작...
			this.Barrier_Obj.SetActive (false);//보호막 이펙트 진해지게...
			this.Barrier_Bool = false;
			if (this.Barrier_Prefab_Instantiate != null) {
				Destroy (this.Barrier_Prefab_Instantiate);
			}

			this.Player_Ani.SetBool ("Player_Death",true);//사망 애니....
			Instantiate (this.Death_Blood_Prefab,this.Transform_This_Obj.position + (this.Transform_This_Obj.localRotation * this.Death_Blood_Vector3) , Quaternion.identity);//사망 피.
			// Needs a scene object named "PlayManager".
			GameObject.Find("PlayManager").GetComponent<PlayManager>().Game_Restart_Popup ();

			this.Damage_Apply -= new DamageEvent (this.Our_MaxHp_Damage_Apply);//델리게이트 해제-사망과 동시에
		}
		this.Health_Text.text=this.Health_CurrentVal.ToString() + "/" + this.Health_MaxVal.ToString();
	}

	IEnumerator Shield_Destroy_Time (){//////////쉴드 파괴 이펙트.............
		yield return new WaitForSeconds (0.5f);
		Shield_Obj.SetActive (false);//쉴드 오브젝트 
	}

	/// <summary>
	/// Rebuilds the barrier and restores full HP and barrier. Unlike Start, recovery ticks at once.
	/// Movement, attack and the collider are switched back on.
	/// </summary>
	public void Player_Revival(){//////////외부에서 부활에 오마주
		this.Player_Ani.SetBool ("Player_Death",false);
		this.Player_Ani.SetBool ("Player_Revival",true);//사망 애니....
		this.Barrier_Prefab_Instantiate=Instantiate(Barrier_Prefab,this.Transform_This_Obj.position ,Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject;//보호막 생성..
		this.Transform_Barrier_Prefab= this.Barrier_Prefab_Instantiate.GetComponent<Transform> ();//유닛 체력 캔버스의 트랜스폼...
		this.Barrier_Prefab_Instantiate.transform.parent = Canvas_Parent_Obj.transform;//캔버스의 자식오브젝트로....불러주기
		this.Barrier_Prefab_Instantiate.GetComponent<RectTransform> ().transform.localScale = new Vector3 (1.0f,1.0f,1.0f);
		Unit_MiniBar ();//유닛 미니바
		//보호막 관련....
		Barrier_MaxValue_Load = (PlayerPrefs.GetInt ("KillBoss2_Shield_Shield") + PlayerPrefs.GetInt ("KillBoss2_Value_Shield"));//체력의 수치를 여기서 변경할 것!!
		Health_MaxVal = (PlayerPrefs.GetInt ("KillBoss2_Armor_Fitness") + PlayerPrefs.GetInt ("KillBoss2_Value_Fitness"));//체력의 수치를 여기서 변경할 것!!
		if (Main_UnityAds.UnityAds_Effect) {
			this.Health_MaxVal =(int)( Health_MaxVal * 1.2f);//체력 20% 상승 
		}

		Barrier_CurrentVal = (int)Barrier_MaxValue_Load;
		Health_CurrentVal = 1;
		Health_CurrentVal = (int)Health_MaxVal ;
		Health_Text.text=Health_CurrentVal.ToString() + "/" +Health_MaxVal.ToString();
		Barrier_Bool = true;
		Shield_Obj.SetActive (true);//방어막 활성화..
		Barrier_MaxValue_ControllType = 1.0f / Barrier_MaxValue_Load;
		Health_MaxValue_ControllType = 1.0f / Health_MaxVal;
		// Cancelled first so recovery is never scheduled twice.
		CancelInvoke ("Barrier_Recovery_Method");//보호막 초당 회복..
		InvokeRepeating ("Barrier_Recovery_Method", 0.0f,  1.0f);//보호막 초당 회복..
		//////////보호막 관련 설정..........

		this.transform.parent.gameObject.GetComponent<Entire_Player_Move>().enabled = true;//드래그 가능하게...
		this.gameObject.GetComponent<Player_AttackTable_Script>().enabled = true;//트리거 가능하게..
		this.gameObject.GetComponent<CapsuleCollider>().enabled=true;//죽을시 경첩처리...
		this.Damage_Apply += new DamageEvent (this.Our_MaxHp_Damage_Apply);//델리게이트 함수 등록..
	}

	/// <summary>
	/// Adds Barrier_Recovery each second and caps it at the maximum. Does nothing once the barrier
	/// has broken.
	/// </summary>
	void Barrier_Recovery_Method(){//보호막 회복..
		if (this.BarrierBar_Controll != null) {
			this.Barrier_CurrentVal = this.Barrier_CurrentVal + this.Barrier_Recovery;
			if (this.Barrier_CurrentVal > this.Barrier_MaxValue_Load) {
				this.Barrier_CurrentVal = (int)this.Barrier_MaxValue_Load;
			}
		}
	}

	/// <summary>
	/// Replaces any existing barrier with a full one and restarts recovery with a one-second delay.
	/// </summary>
	public void Barrier_Repair_Method(){//보호막 재생성..
		if (this.Barrier_Prefab_Instantiate != null) {
			Destroy (this.Barrier_Prefab_Instantiate);
		}
		this.Barrier_Prefab_Instantiate=Instantiate(Barrier_Prefab,this.Transform_This_Obj.position ,Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject;//보호막 생성..
		this.Transform_Barrier_Prefab= this.Barrier_Prefab_Instantiate.GetComponent<Transform> ();//유닛 체력 캔버스의 트랜스폼...
		this.Barrier_Prefab_Instantiate.transform.parent= this.Canvas_Parent_Obj.transform ;//캔버스의 자식오브젝트로....불러주기
		this.Barrier_Prefab_Instantiate.GetComponent<RectTransform> ().transform.localScale = new Vector3 (1.0f,1.0f,1.0f);
		this.Barrier_Prefab_Child_Instantiate = (this.Barrier_Prefab_Instantiate.transform.FindChild ("HpBar_Controll")).gameObject;//보호막 프리팹 자식
		this.BarrierBar_Controll = this.Barrier_Prefab_Child_Instantiate.GetComponent<Image> ();

		this.Barrier_CurrentVal = (int)this.Barrier_MaxValue_Load;
		this.Barrier_Bool = true;
		this.Player_Barrier_ani.SetBool ("Barrier_Repair",true);//보호막 재생성 부울값
		CancelInvoke ("Barrier_Recovery_Method");//보호막 초당 회복..
		InvokeRepeating ("Barrier_Recovery_Method", 1.0f,  1.0f);//보호막 초당 회복..
		this.Shield_Obj.SetActive (true);//방어막 활성화..
	}

	/////////////////////데미지텍스트 관련 함수..///////////////////////////////////////////////////////////////////
	public void Effect_Text_Create(string Text_Type){//////////////////
		if (Text_Type == "Damage") {
			this.Damage_Number = this.Damage_Number + 1;//데미지 횟수
			this.Damage_Amount = this.Damage_Amount + int.Parse(Damage_Text_Value);//총 데미지
			this.Text_Instantiate= (Instantiate (Damage_Text_Prefab, this.Transform_This_Obj.position + new Vector3(-100.0f,0.0f,0.0f) , Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject);//데미지 텍스트 프리팹 생성
			this.Text_Instantiate.GetComponent<Text> ().text = this.Damage_Text_Value ;//텍스트 숫자값 할당
			this.Unit_ImpactColor ("Red");
			//피격 이펙트
			int Shake_Num = Random.Range (0, 3);
			this.Player_Hit_Ani.SetBool ("Camera_Shake_1",false);//초기화
			this.Player_Hit_Ani.SetBool ("Camera_Shake_2",false);//초기화
			this.Player_Hit_Ani.SetBool ("Camera_Shake_3",false);//초기화
			if (Shake_Num == 0) {
				this.Player_Hit_Ani.SetBool ("Camera_Shake_1",true);//카메라 효과
			}else if (Shake_Num == 1) {
				this.Player_Hit_Ani.SetBool ("Camera_Shake_2",true);//카메라 효과
			}else if (Shake_Num == 2) {
				this.Player_Hit_Ani.SetBool ("Camera_Shake_3",true);//카메라 효과
			}
			// The shadow bar waits half a second, then loses 0.001 every 0.02 s (0.05 per second)
			// until it is below the new fraction. Going from 1.0 to 0.5 takes about 10 s.
			this.Health_CurrentVal_Shadow = this.Health_CurrentVal * this.Health_MaxValue_ControllType ;
			// A new hit restarts the delay rather than stacking a second drain.
			CancelInvoke ("HealthBar_Delay_Method");//이전 감소는 새로 시작..
			InvokeRepeating ("HealthBar_Delay_Method", 0.5f,  0.02f);//힐바 초당 감소...
			//사운드
			audio.PlayOneShot (Player_Damge_Sound);
		} else if (Text_Type == "Barrier") {
			this.Barrier_Amount = this.Barrier_Amount + int.Parse(Damage_Text_Value);//총 데미지
			this.Text_Instantiate= (Instantiate (Barrier_Text_Prefab, this.Transform_This_Obj.position + new Vector3(-100.0f,0.0f,0.0f) , Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject);//보호막 텍스트 프리팹 생성
			this.Text_Instantiate.GetComponent<Text> ().text = "Defend" ;//텍스트 숫자값 할당
			this.Unit_ImpactColor ("Blue");
			//사운드
			audio.PlayOneShot (Player_Defense_Sound);
		} else if (Text_Type == "Potion") {
			this.Text_Instantiate= (Instantiate (Potion_Text_Prefab, this.Transform_This_Obj.position + new Vector3(-100.0f,0.0f,0.0f) , Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject);//물약 텍스트 프리팹 생성
			this.Text_Instantiate.GetComponent<Text> ().text = this.Potion_Text_Value ;//텍스트 숫자값 할당
			this.Unit_ImpactColor ("Blue");
			// Heals and dodges snap the shadow to the current fraction instead of draining it.
			HealthBar_Controll_Shadow.fillAmount = this.Health_CurrentVal_Shadow = this.Health_CurrentVal * this.Health_MaxValue_ControllType ;//////힐바 그림자
			//사운드
			audio.PlayOneShot (Player_Potion_Sound);
		} else if (Text_Type == "Miss") {
			this.Text_Instantiate= (Instantiate (Miss_Text_Prefab, this.Transform_This_Obj.position + new Vector3(-100.0f,0.0f,0.0f) , Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject);//회피 텍스트 프리팹 생성
			if (Player_Hpbar_Script.Autogenous_Index <= 0) {
				this.Text_Instantiate.GetComponent<Text> ().text = "Miss";
			} else if (Player_Hpbar_Script.Autogenous_Index > 0){
				this.Text_Instantiate.GetComponent<Text> ().text = "Miss"+ "\n" + "+" + Player_Hpbar_Script.Autogenous_Index.ToString();
			}
			this.Unit_ImpactColor ("Blue");
			HealthBar_Controll_Shadow.fillAmount = this.Health_CurrentVal_Shadow = this.Health_CurrentVal * this.Health_MaxValue_ControllType ;//////힐바 그림자
			//창세기 물약....
			PlayerPrefs.SetInt("KillBoss2_Fight_4",PlayerPrefs.GetInt("KillBoss2_Fight_4")+1);//전투중 회피...
			//사운드
			audio.PlayOneShot (Player_Miss_Sound);
		}
		// Runs for every type, so one of the branches above must have set Text_Instantiate.
		this.Text_Instantiate.transform.SetParent (this.Canvas_Parent_Obj.transform);//캔버스 안으로..
		this.Text_Instantiate.GetComponent<Text> ().transform.localScale = new Vector3(1.0f,1.0f,0.0f);
		//텍스트 프리팹에 유닛 트랜스폼 할당
		this.Text_Instantiate.GetComponent<Effect_Text_Script> ().Create_Tran=this.Transform_This_Obj ;//유닛의 트랜스폼 할당...
	}
	/// <summary>
	/// Tints up to ten unit sprites. Red returns to white after 0.08 s, and Blue after 0.2 s.
	/// </summary>
	void Unit_ImpactColor(string Temp_String){//색상 바꾸기
		if (Temp_String == "Red") {
			for (int i = 0; i < 10; i++) {
				if (Unit_Obj [i] != null) {
					this.Unit_Obj[i].GetComponent<SpriteRenderer>().color=hexColor(229.0f, 153.0f, 153.0f, 255.0f);
				}
			}
			StartCoroutine (DelayTime (0.08f));
		} else if (Temp_String == "Blue"){
			for (int i = 0; i < 10; i++) {
				if (Unit_Obj [i] != null) {
					this.Unit_Obj [i].GetComponent<SpriteRenderer> ().color=hexColor(197.0f, 255.0f, 64.0f, 255.0f);
				}
			}
			StartCoroutine (DelayTime (0.2f));
		} else if(Temp_String == "White"){
			for (int i = 0; i < 10; i++) {
				if (Unit_Obj [i] != null) {
					this.Unit_Obj[i].GetComponent<SpriteRenderer>().color = Color.white;
				}
			}
		}
	}
	IEnumerator DelayTime (float Temp_Float){//코루틴으로....
		yield return new WaitForSeconds (Temp_Float);
		this.Unit_ImpactColor ("White");
	}
	void HealthBar_Delay_Method(){
		this.HealthBar_Controll_Shadow.fillAmount = this.HealthBar_Controll_Shadow.fillAmount - 0.001f ;//힐바 초당 감소...
		if (this.HealthBar_Controll_Shadow.fillAmount < Health_CurrentVal_Shadow) {
			CancelInvoke ("HealthBar_Delay_Method");//피격 이펙트의 초당표시가 끝나면 취소..
		}
	}
	/////////////////////데미지텍스트 관련 함수..///////////////////////////////////////////////////////////////////

	//보스 스킬 사용
	void Life_and_Death_Method(){//생과사 메서드
		// At or below half HP the shared bonus takes the computed value, and above half it is 0.
		// With 1000 max HP, 500 already counts.
		if (this.Health_CurrentVal > this.Health_MaxVal * 0.5f) {
			Life_and_Death_AddDamge = 0;
		} else if (this.Health_CurrentVal <= this.Health_MaxVal * 0.5f) {
			Life_and_Death_AddDamge = Life_and_Death_AddDamge_Val;
		}
	}
	/// <summary>
	/// Maps 0-255 channels to 0-1. The Vector4 converts to Color on assignment.
	/// </summary>
	Vector4 hexColor(float r, float g, float b, float a) {//색상변환
		return new Vector4 ((r / 255.0f), (g / 255.0f), (b / 255.0f), a / 255.0f) ;
	}

	//보스 1페이즈에 딜레이.........
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.CompareTag ("Enemy_Tag")) {
			// Every 0.1 s while touching an enemy, removes 15% of max HP, skipping barrier and
			// defense. At 1000 HP that is 150 a tick, and the player is dead on the seventh.
			InvokeRepeating( "Boss_Touch_Damage", 0.01f, 0.1f);
		}
	}
	void OnTriggerExit(Collider other) {
		if (other.gameObject.CompareTag ("Enemy_Tag")) {
			// CancelInvoke by name stops every repeat of it, so leaving one enemy stops contact
			// damage from all of them.
			CancelInvoke ( "Boss_Touch_Damage");
		}
	}
	void Boss_Touch_Damage(){
		Health_CurrentVal = Health_CurrentVal - (int)(Health_MaxVal * 0.15f);
		Damage_Text_Value = ((int)(Health_MaxVal * 0.15f)).ToString();
		Effect_Text_Create ("Damage");
	}

	//스킬 - 지속 데미지
	Coroutine Continue_Coroutine;
	/// <summary>
	/// Restarts bleeding: a hit every 0.5 s for Temp_float seconds. The earlier timer is stopped so
	/// it cannot cut the new run short.
	/// </summary>
	public void Continue_Method(float Temp_float){
		CancelInvoke ("Continue_Damage");//이전 지속 데미지는 새로 시작..
		InvokeRepeating ("Continue_Damage", 0.5f, 0.5f);
		if (Continue_Coroutine != null) {
			StopCoroutine (Continue_Coroutine);
		}
		Continue_Coroutine = StartCoroutine (Continue_DelayTime(Temp_float));
	}
	void Continue_Damage(){
		// Extra_Damage is read on each tick, so a later hit that sets it changes the ticks already
		// running.
		Health_CurrentVal = Health_CurrentVal - Extra_Damage;
		Damage_Text_Value = Extra_Damage.ToString();//데미지 표시..
		Effect_Text_Create ("Damage");
	}
	IEnumerator Continue_DelayTime(float Temp_float){
		yield return new WaitForSeconds (Temp_float);
		CancelInvoke ("Continue_Damage");//초당 데미지취소...
	}
	Vector3 Death_Blood_Vector3 = new Vector3(0.0f,0.3f,0.19f);
}
