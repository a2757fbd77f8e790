using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Runs one battle: the opening door, the countdown, the pause menu, the death and revive popup,
/// and the hand-off to the reward panel once Game_Victory or Game_Lose is set.
/// </summary>
public class PlayManager : MonoBehaviour {

	//게임이 승리했는지 패배했는지로 캐릭터와 보스의 애니메이션을 지정함
	[HideInInspector]
	public bool Game_Victory, Game_Lose;
	
	/// <summary>
	/// Boss_Move[i] and Boss_Skill[i] belong to the same boss. The loops index both arrays with one
	/// counter, so the arrays must be the same length.
	/// </summary>
	public GameObject[] Boss_Move;
	public GameObject[] Boss_Skill;

	public GameObject Player_Move,Player_Attack; // 플레이어 컨트롤용 오브젝트의 캐싱 
	public Animator Player_Ani; // 플레이어 승리 확정시 캐릭터 애니메이션 작동을 위한 캐싱 - 공격 효과, 사후 캐릭터 애니메이션

	public _Stage Enum_Stage; // 스테이지 - 이것을 참조하여 보스의 이름을 불러옴
	
	public int PlayTime_Val;	// 제한시간 - 10초 남았을 시 빨간 글꼴로 변경
	[HideInInspector]
	public int PlayTime_Copy;
	public Text PlayTime_Text;
	public GameObject PlayTime_Obj;
	public Animator TimeOut;
	public Text PlayStage_Text, PlayStage_Text2, BossName_Text;
	public GameObject Ready_Panel, Option_Obj; // 게임 시작시 킬 준비 이미지와, 옵션버튼을 누를시 나올 Resume - Option - Trun To Menu
	public GameObject Resume_Obj, Quit_Obj, Time_Obj, Pause_Obj; // 준비, 옵션, 준비중 종료버튼 TimeObj -  시간대신 Pause 글자 출력
	public GameObject Game_RewardObj;
	public Text Star_Text; // 쇼핑 몰의 별이 얼마나 있는지를 보여줌
	public Animator Option_Ani;
	private int Alpha; // 옵션 버튼을 누를시 지속적으로 값이 늘어 반투영 화면을 만들도록 한다
	
	// 게임 오버 체크 - 게임 오버시 재시작 모달창
	public GameObject Restart_Popup_Obj,Restart_Button;
	[HideInInspector]
	public int Revive_Number;
	public Text Restart_Text, Revive_Text;
	private float Remain_Time; // 남은 시간 최고점 5초 
	public Image Blue_Revive_Gauge; // 파란 게이지 바 표시 - 수치는 Remain_Time를 이용
	private int Revive_Dia; // 부활하는데 필요한 다이아몬드 값이 들어감
	public Text Revive_Dia_Text;
	#region 현재 스테이지 단계 표시
	public static string Stage_Level;
	#endregion

	#region 문 오브젝트
	public GameObject Door_Obj;
	public Animator Door_Ani;
	#region 로딩 텍스트 지정 부분
	public Text Loading_Text; // 닫히는동안 코루틴 글자 변경
	#endregion
	#endregion

	#region 사운드
	private GameObject Main_Audio_Serch;
	public AudioClip Player_Die_Sound;
	public AudioClip Player_Revive_Sound;
	public AudioClip Boss_Die_Sound;
	public AudioClip Game_Victory_Sound;
	public AudioClip Game_Lose_Sound;
	public AudioClip Entire_Button_Sound;
	public AudioClip Door_Open_Sound;
	public AudioClip Door_Close_Sound; 
	#endregion
	
	private void Start () {
		#region 사운드
		Main_Audio_Serch = GameObject.Find("Main_Audio(Clone)");
		if(Main_Audio_Serch != null) Destroy(Main_Audio_Serch);
		#endregion
		
		// Door Start
		Door_Obj.SetActive(true);
		#region 로딩 텍스트 지정 부분
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo"); //  폰트 세팅하는 부분 
		Loading_Text.text = Main_Manager.Loading_Detail_String; 
		#endregion
		// 문이 열림  
		Door_Ani.SetBool("Open_The_Door",true);
		// 문 여는 시점에 마다 소리 출력
		audio.PlayOneShot(Door_Open_Sound);
		
		// 로딩 문 일정 시간 후에 꺼짐
		StartCoroutine(Door_Active_False());
		
		//게임을 시작하는데 승리확정이나 패배 확정이 된 시점이 아니므로 초기화시킴
		Game_Victory = false;
		Game_Lose = false;
		
		// Option 화면의 투명도를 제어하여 서서히 화면어두워지는 효과 생성을 위한 초기값 설정
		Alpha = 0;
		// 부활하는 주기에 따른 다이아몬드 소비 - 기본 소비량 2 시작
		Revive_Dia = 2;
		Revive_Number = 0;
		// 상점에서 보유하고 있는 별의 갯수를 받아옴
		Star_Text.text = PlayerPrefs.GetInt("KillBoss2_TotalStar").ToString()+" Star";
        
		PlayTime_Copy = PlayTime_Val;
		PlayTime_Text.text = PlayTime_Val.ToString();
		// 플레이 시간 제한 줄어들기 메서드
		InvokeRepeating("PlayTime_Method",2.3f,1);
		// 스테이지, 보스 이름 출력 메서드
		PlayStage_Name_Method();
		// 플레이 시작하면 준비 화면 명시한 시간내로 펼처주기
		StartCoroutine(ReadyDelayTime(1.3f));
		// 타임아웃 체크
		TimeOut.SetBool("Time_Out",false);
	}
	
	private IEnumerator Door_Active_False() {
		yield return new WaitForSeconds(1.167f);
		Door_Obj.SetActive(false);
	}
	
	private void Update () {
		
		// 화면을 잠시 정지한 상태에서 옵션 화면 출력시 Entire_Panel을 색으로 칠하여 반투명의 꾸며진 배경으로 출력
		// 지속적으로 Update 에서 color값을 생성시켜서 서서히 출력되는 효과를 만듬
		if(Time.timeScale.Equals(0) && PlayTime_Text.text.Equals("PAUSE")) {
			// Alpha steps 4, 8 and so on up to 164, then stops after about 41 frames. It counts
			// frames, not time, so the fade length follows the frame rate. Resume_Button resets it
			// to 0 so the next pause fades in again.
			if(Alpha <= 160) {
				Alpha += 4;
				Option_Obj.GetComponent<Image>().color = hexColor(0,0,0,Alpha);
				Resume_Obj.GetComponent<Image>().color = hexColor(255,255,255,Alpha+95);
				Quit_Obj.GetComponent<Image>().color = hexColor(255,255,255,Alpha+95);
			} // Alpha End if
		} // Time.timeScale Check Game Pause End if
		
	}
	
	// 게임 중지 팝업 적용
	public void Game_Restart_Popup() {
		// 말풍선 Invoke를 멈추게 함
		GetComponent<Talk_Box_Script>().CancelInvoke();
		
		// Boss의 움직임, 충돌, 스킬 비활성화
		for(int a=0; a<Boss_Move.Length; a++) {
			Boss_Move[a].GetComponent<Entire_Enemy_Move>().enabled = false;
			Boss_Move[a].transform.FindChild("Boss_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = false;
			Boss_Skill[a].GetComponent<Boss_SkillTable_Script>().enabled = false;;
		}
		Entire_Player_Move.Tocuh_KeyIn = 0;
		Player_Move.GetComponent<Entire_Player_Move>().enabled = false;
		Player_Move.transform.FindChild("Player_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = false;
		Player_Move.transform.FindChild("Player_Colider").gameObject.GetComponent<Player_Hpbar_Script>().CancelInvoke();
		Player_Attack.GetComponent<Player_AttackTable_Script>().enabled = false;
		
		audio.PlayOneShot(Player_Die_Sound);
		
		// 일정 시간 대기 후 재시작 모달창 출력
		StartCoroutine(Game_Restart_Popup_Delay());
	}
	
	// 게임 중지 팝업 딜레이
	private IEnumerator Game_Restart_Popup_Delay() {
		// After 1 s the popup opens with Remain_Time at 5. Each 0.01 s tick lowers it by 0.01, and
		// the gauge shows Remain_Time*0.2, so 5 is full and 2.5 is half. Below 0 the popup closes
		// and the battle ends as a loss.
		yield return new WaitForSeconds(1);
		
		// 모달창 On
		Restart_Popup_Obj.SetActive(true);
		// 시간 초기화
		Remain_Time = 5;
		// 폰트 지정
		Restart_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Revive_Text.font = Json_Translation_Script.Return_Font("Fonth");
		// 글자 지정
		Restart_Text.text = Json_Translation_Script.Translation_Play_Base(8);
		Revive_Text.text = Json_Translation_Script.Translation_Play_Base(10);
		
		// Revive_Dia starts at 2 and grows by 2 per revive, so revives cost 2, 4 and 6, and three
		// revives spend 12 in total.
		Revive_Dia_Text.text = Revive_Dia.ToString(); // 다이아 출력 - 부활시 2씩 증가
		// 리바이브 액션 지정 - 리스너 제거 후
		Restart_Button.GetComponent<Button>().onClick.RemoveAllListeners();
		Restart_Button.GetComponent<Button>().onClick.AddListener(Game_Restart_Action);
		
		// 기존에 가지고 있던 남은 시간 체크 메서드 삭제
		CancelInvoke("Reamin_Time_Check");
		// 0.5초 대기 후 0.01초마다 부드럽게 호출
		InvokeRepeating("Reamin_Time_Check",0.5f,0.01f);
	
	}
	
	// 리바이브 활성 타이밍 체크
	private void Reamin_Time_Check() {
		// 남은 시간 계산
		Remain_Time -= 0.01f;
		
		// 게이지 표시
		Blue_Revive_Gauge.fillAmount = Remain_Time*0.2f; 
		
		// 0일때까지 표시 하고 0이 되는순간 끕니다.
		if(Remain_Time < 0) {
			// 모달창 off 
			Restart_Popup_Obj.SetActive(false);
			// 리바이브 체크 끔
			CancelInvoke("Reamin_Time_Check");
			// 패배 처리
			Game_Lose = true; 
			// Game_Lose is set first because Game_Finish_Method picks its branch and delay from
			// the flags.
			Game_Finish_Method();
		}
	}
	
	// 게임 리스타트 액션 부분
	private void Game_Restart_Action() {
		// 비용 체크
		int TempDia = PlayerPrefs.GetInt("KillBoss2_Dia");
		// With too few diamonds nothing happens, and the countdown keeps running towards a loss.
		if(TempDia >= Revive_Dia) {
			// 비용 마이너스 처리
			PlayerPrefs.SetInt("KillBoss2_Dia",TempDia-Revive_Dia); 
			// 부활 1회씩 증가
			Revive_Number += 1;
			// 다음 Life and Death에 대한 부활 비용 + 2
			Revive_Dia += 2;
			
			// 인보크 중지
			CancelInvoke("Reamin_Time_Check");
			
			// 말풍선 다시 시작
			GetComponent<Talk_Box_Script>().Invoke_Talk_Method();
			
			// 모달창 off
			Restart_Popup_Obj.SetActive(false);
			
			// Boss의 움직임, 충돌 다시 활성화 - 스킬은 BossAttackDelayTime 후 활성화
			for(int a=0; a<Boss_Move.Length; a++) {
				Boss_Move[a].GetComponent<Entire_Enemy_Move>().enabled = true;
				Boss_Move[a].transform.FindChild("Boss_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = true;
				Boss_Skill[a].GetComponent<Boss_SkillTable_Script>().enabled = false;
			}
			
			// 플레이어 움직임과 충돌 재활성화
			Player_Move.GetComponent<Entire_Player_Move>().enabled = true;
			Player_Move.transform.FindChild("Player_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = true;
			
			// This starts only after the move components are back on, because when the 3 s are up
			// the coroutine copies each boss's move state onto its skill.
			StartCoroutine(BossAttackDelayTime());
			
			// 플레이어 부활 공식 적용
			Player_Move.transform.FindChild("Player_Colider").GetComponent<Player_Hpbar_Script>().Player_Revival();
			PlayerPrefs.SetInt("KillBoss2_Etc_8",PlayerPrefs.GetInt("KillBoss2_Etc_8")+1);
			
			audio.PlayOneShot(Player_Revive_Sound);
			
		} // TempDia Check end if
	}
	
	#region Boss 공격의 재활성화 딜레이 시간
	private IEnumerator BossAttackDelayTime() {
		yield return new WaitForSeconds(3f);
		// 그 사이 게임이 끝났거나 다시 사망해 보스가 멈췄다면 스킬도 멈춘 채로 둠
		for(int Temp_x=0; Temp_x<Boss_Skill.Length; Temp_x++)
		   Boss_Skill[Temp_x].GetComponent<Boss_SkillTable_Script>().enabled = Boss_Move[Temp_x].GetComponent<Entire_Enemy_Move>().enabled;
	}
	#endregion
	
	// 게임전투를 끝맺을 경우 받는 Method
	public void Game_Finish_Method() {
		// Invoke Method 취소 후 
		CancelInvoke("PlayTime_Method");
		// 부활 모달창과 남은 시간 체크도 종료
		CancelInvoke("Reamin_Time_Check");
		Restart_Popup_Obj.SetActive(false);
		// 시간 잔여에 대한 남은 시간 기입
		PlayTime_Copy = (PlayTime_Val*100)/PlayTime_Copy;
		
		// 플레이어, 보스에 커스톰 해놓은 스크립트 비활성화
		for(int a=0; a<Boss_Move.Length; a++) {
			Boss_Move[a].GetComponent<Entire_Enemy_Move>().enabled = false;
			Boss_Move[a].transform.FindChild("Boss_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = false;
			Boss_Skill[a].GetComponent<Boss_SkillTable_Script>().enabled = false;
			Boss_Skill[a].GetComponent<AudioSource>().enabled = false; // 보스 소리도 삭제
		}
		Player_Move.GetComponent<Entire_Player_Move>().enabled = false;
		Player_Move.transform.FindChild("Player_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = false;
		Player_Attack.GetComponent<Player_AttackTable_Script>().enabled = false;
		
		// 말풍선 삭제 CancelInvoke()를 한다
		GetComponent<Talk_Box_Script>().CancelInvoke();
		
		// 각 경우에 따른 소리 발생 및 딜레이 시간 변경
		if(Game_Victory) {
		   
           	// A victory waits 3 s before the result sound and reward panel, a loss waits 0.5 s.
           	// With neither flag set, Game_RewardObj never opens.
           	Player_Ani.SetBool("Player_Victory",true);
           	PlayerPrefs.SetInt("KillBoss2_Fight_0",PlayerPrefs.GetInt("KillBoss2_Fight_0")+1); // 승리 카운팅
           	PlayerPrefs.SetInt("KillBoss2_Fight_2",PlayerPrefs.GetInt("KillBoss2_Fight_2")+1);
			StartCoroutine(FinishedDelayTime(3));
			
			audio.PlayOneShot(Boss_Die_Sound);
		} // Game_End End if 
        
        else if(Game_Lose) {
			StartCoroutine(FinishedDelayTime(0.5f));
		}
	}
	
	// 제한시간 감소 메서드
	private void PlayTime_Method() {
		PlayTime_Val -=1;
		PlayTime_Text.text = PlayTime_Val.ToString();
		
		// This is an exact match, so the red enlarged style and the timeout animation are applied
		// once, on the tick that reaches 10.
		if(PlayTime_Val == 10) {
			PlayTime_Obj.GetComponent<RectTransform>().localScale = new Vector3(1.2f,1.2f,1);
			PlayTime_Text.color = hexColor(166,35,37,255);
			TimeOut.SetBool("Time_Out",true);
		} // 10초 남았을때 폰트 색상과 크기 변경 되면서 시간 변경되도록 처리
		
		// At 0 the battle is lost. Game_Finish_Method cancels this invoke, so the loss is reported
		// once.
		if(PlayTime_Val <= 0) {
			PlayManager Temp_PlayManager = GameObject.Find("PlayManager").GetComponent<PlayManager>();
			Temp_PlayManager.Game_Lose = true;
			Temp_PlayManager.Game_Finish_Method();
		} // Lose Check end if
	} // PlayTime_Method End ;
	
	// Stage 와 보스 이름을 출력하는 메서드
	private void PlayStage_Name_Method(){
		// 폰트 지정
		PlayStage_Text.font = Json_Translation_Script.Return_Font("Dimbo"); // 1. LV.~~
		PlayStage_Text.text = Json_Translation_Script.Translation_Play_StageName((int)Enum_Stage); 
		PlayStage_Text2.text = PlayStage_Text.text;
		
		BossName_Text.font = Json_Translation_Script.Return_Font("Fonth"); // 2. Boss Name 
		BossName_Text.text = Json_Translation_Script.Translation_Play_BossName((int)Enum_Stage); 
	}
	
	// 레디 딜레이 제어
	private IEnumerator ReadyDelayTime(float Temp_Float) {
		yield return new WaitForSeconds(1);
		Ready_Panel.SetActive(true);
		yield return new WaitForSeconds(Temp_Float);
		Ready_Panel.SetActive(false);
	}
	
	// 끝맺을 경우 보상 Delay Time
	private IEnumerator FinishedDelayTime(float Temp_Float) {
		yield return new WaitForSeconds(Temp_Float);
		
		// 각 경우에 따른 소리 발생
		if(Game_Victory) audio.PlayOneShot(Game_Victory_Sound);
		else if(Game_Lose) audio.PlayOneShot(Game_Lose_Sound);
		
		Game_RewardObj.SetActive(true);
	}
	
	
//**************************************************************************************//
	#region 일시 정지 시 옵션 화면 On - Time.timeScale = 0
	public void Pause_Button() {
		audio.PlayOneShot(Entire_Button_Sound);
		Option_Obj.GetComponent<Image>().color = hexColor(0,0,0,160);
		Resume_Obj.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		Quit_Obj.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		
		// "PAUSE" doubles as the flag Update checks together with timeScale. Resume_Button writes
		// the number back, which ends the fade.
		PlayTime_Text.text = "PAUSE";
		Time_Obj.SetActive(false);
		Pause_Obj.SetActive(true);
		Option_Obj.SetActive(true);
		// With timeScale at 0 the PlayTime_Method invoke and every WaitForSeconds coroutine stop,
		// which freezes the countdown. Update keeps running and drives the fade.
		Time.timeScale = 0;
		
	}
	#endregion
//**************************************************************************************//
	
//**************************************************************************************//
	#region 계속 버튼 실행시 
	public void Resume_Button() {
		audio.PlayOneShot(Entire_Button_Sound);
		Alpha = 0;
		PlayTime_Text.text = PlayTime_Val.ToString();
		Time_Obj.SetActive(true);
		Pause_Obj.SetActive(false);
		// timeScale goes back to 1 before LoadDelayTime starts, because WaitForSeconds counts
		// scaled time and would never finish at 0.
		Time.timeScale = 1;
		
		Option_Obj.GetComponent<Animator>().enabled = true;
		Option_Ani.SetBool("Pause_Ani",true);
		StartCoroutine(LoadDelayTime("Resume"));
	}
	#endregion
	
	#region 중지버튼 실행시
	public void Quit_Button() {
		audio.PlayOneShot(Entire_Button_Sound);
		// This is restored before the coroutine for the same reason as in Resume_Button, since the
		// door wait and the scene load also use scaled time.
		Time.timeScale = 1;
		
		Option_Obj.GetComponent<Animator>().enabled = true;
		Option_Ani.SetBool("Quit_ani",true);
		StartCoroutine(LoadDelayTime("Quit"));
	}
	#endregion
	// 옵션 버튼 누른후 - 버튼 애니메이션을 표현할 시간
	private IEnumerator LoadDelayTime(string Temp_String) {
		// Only "Resume" or "Quit" do anything; any other string ends the coroutine at once.
		if(Temp_String.Equals("Resume")) {
			yield return new WaitForSeconds(0.333f); // 애니메이션 종료된 후 발동
			Option_Obj.GetComponent<Animator>().enabled = false;
			Option_Obj.SetActive(false);
		}
		
		else if(Temp_String.Equals("Quit")) {
			yield return new WaitForSeconds(0.333f); // 애니메이션 종료된 후 발동
			Option_Obj.GetComponent<Animator>().enabled = false;
			// 도어 장착 
			Door_Obj.SetActive(true);
			// Door Start
			Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(UnityEngine.Random.Range(25,42));
			Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo"); //  폰트 세팅하는 부분 
			Loading_Text.text = Main_Manager.Loading_Detail_String;
			// Door Start
			
			yield return new WaitForSeconds(0.4f); // 불빛효과 한번 후보여주고 가기
            // 문이 닫힘  
			Door_Ani.SetBool("Close_The_Door",true);
			
           	// 문 닫는 시점에 소리 출력
           	audio.PlayOneShot(Door_Close_Sound);
			
			// 닫힌 후 대기 
			yield return new WaitForSeconds(1.167f);
			// 화면 넘어가기 
			Application.LoadLevel("KillBoss2_Main");
		}
	}
	
	// 플레이 종료시  
	public void Play_Exit() {
		StartCoroutine(IEnum_Play_Exit());
	}
	
	/// <summary>
	/// Door_Obj is not switched on here, and the door is hidden after the opening, so the caller
	/// must activate it first.
	/// </summary>
	private IEnumerator IEnum_Play_Exit() {
		// 불빛효과 한번 후보여주고 가기
		yield return new WaitForSeconds(0.4f);
        // 문이 닫힘  
		Door_Ani.SetBool("Close_The_Door",true);
		
       	// 문 닫는 시점에 소리 출력
       	audio.PlayOneShot(Door_Close_Sound); 
		// 닫힌 후 대기
		yield return new WaitForSeconds(1.167f);
		// 화면 넘어가기 
		Application.LoadLevel("KillBoss2_Main");
	}
	

	#region 계속 , 종료 버튼 연출 부분
	/// <summary>
	/// This takes 0–255 channels and scales them to the 0–1 range Color uses, so 160 becomes 0.627.
	/// </summary>
	private Vector4 hexColor(float r ,float g, float b, float a) {
		return new Vector4(r/255,g/255,b/255,a/255);
	}
	#endregion
}
