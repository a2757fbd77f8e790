/*
 * Moves a player object back and forth along a path of scene waypoints, driven by the keyboard
 * axis or touch. An acceleration value ramps up while a direction is held and decays when input is
 * released. Each frame Update recomputes unit directions toward the forward and backward
 * waypoints, reads input into the static Tocuh_KeyIn, calls Accel_Method to step Accel_Val, and
 * translates by direction × stored speed × Accel_Val × TrapMove_Speed × frame time. Reversing
 * while Accel_Val is high triggers a braking effect and a timed detection flag on
 * Player_Hpbar_Script. Trap methods run coroutines that change TrapMove_Speed, disable sibling
 * components or spin the collider for a set time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Entire_Player_Move : MonoBehaviour {

	float HalfWidth; // 핸드폰 화면 좌표계 중심 값
	private float LoadMove_Speed; // 데이터 베이스에서 불러오는 변수
	[HideInInspector]
	public float TrapMove_Speed; // 트랩 속도 변수
	/// <summary>
	/// Minimum gap in level seconds between Accel_Method steps; since that method is called once
	/// per Update, any frame longer than 0.01 s lets it step every frame.
	/// </summary>
	private float Accel_Rate = 0.01f; // 가속도 업데이트 함수 호출 간격 조절 변수
	/// <summary>
	/// Per-step change to Accel_Val: added while running, tripled and subtracted while stopped.
	/// </summary>
	private float Accel_Plus = 0.05f; // 가속도 증폭 함수
	private float Accel_Time; // 가속도 시간 조절
	private float Accel_Limit;
	/// <summary>
	/// Ranges from -0.5 to 1; negative values make the translate in Update run opposite to the
	/// chosen direction, giving a short skid or drift backward.
	/// </summary>
	private float Accel_Val; // 실제 속도에 적용되는 변수
	private Vector3 RightMove_Vector3; // 캐릭터가 가야하는 방향
	private Vector3 LeftMove_Vector3; // 캐릭터가 가야하는 방향

	/// <summary>
	/// Each flag is set when input in its direction is seen. Both true at once means input has
	/// switched direction without a reset, which Accel_Method treats as a reversal.
	/// </summary>
	private bool Left_Bool; // 이전 방향 체크
	private bool Right_Bool; // 현재 방향 체크

	private Transform Transform_This_Obj;
	public GameObject Player_Colider;
	private Transform Transform_Player_Colider;
	private Vector3 Accel_RightVector3 = new Vector3(-0.3f, 0.1f, 0); // 왼쪽 팔이 우측으로 감속할 때 나오는 도구 위치
	private Vector3 Accel_LeftVector3 = new Vector3(0.3f, 0.1f, 0); // 오른쪽 팔이 좌측으로 감속할 때 나오는 도구 위치
	public GameObject Accel_RightAni;
	public GameObject Accel_LeftAni;

	public _Stage Enum_Stage;
	public GameObject Path_Advance;
	public GameObject Path_Backward;

	/// <summary>
	/// Seconds the detection flag stays set after a hard reversal: the stored integer × 0.05, so 20
	/// gives 1 s; when zero, this code never sets the flag.
	/// </summary>
	float Detection_Index;
	GameObject Curse_Colider;
	Vector3 Curse_Spin;
	Quaternion Curse_Rotation;
	/// <summary>
	/// Handles of running trap coroutines, null when none is active; the end of the slow and
	/// elasticity effects reads Stun_Coroutine to keep speed at 0 during a stun.
	/// </summary>
	Coroutine Slow_Coroutine;
	Coroutine Stun_Coroutine;
	Coroutine Curse_Coroutine;
	/// <summary>
	/// Hold the effect prefabs while a stun blanks Accel_LeftAni and Accel_RightAni.
	/// </summary>
	GameObject Temp_Accel_LeftAni;
	GameObject Temp_Accel_RightAni;
	/// <summary>
	/// Static, so all instances share one value and other classes can read the latest horizontal
	/// input: -1, 0 or 1 from touch, or the axis value from keys.
	/// </summary>
	public static float Tocuh_KeyIn;

	public Animator Player_Ani;
	public SpriteRenderer Left_SpriteRenderer;
	public SpriteRenderer Right_SpriteRenderer;

	void Start () {
		/*
		 * 시작했을때 인자들의 변수 값 업데이트
		 */
		LoadMove_Speed = PlayerPrefs.GetInt ("KillBoss2_Value_Movement") * 0.01f;
		// Stored integer scaled by 0.01 and capped, e.g. a stored 180 gives 1.8 and 300 gives 2.4.
		if (LoadMove_Speed >= 2.4f)
			LoadMove_Speed = 2.4f;
		Detection_Index = PlayerPrefs.GetInt ("Detection Value") * 0.05f;
		// Screen.width is an int, so the halving is integer division; a width of 1081 gives 540.
		HalfWidth = Screen.width / 2;
		Accel_Time = 0;
		TrapMove_Speed = 1;
		// Cached here and used by Start_WayPont, so Start_WayPont must not run before Start.
		Transform_This_Obj = gameObject.GetComponent<Transform> ();
		Transform_Player_Colider = Player_Colider.GetComponent<Transform>();
	}

	void Update () {
		/*
		 * 방향 조절 함수는 이동 할 때마다, 실시간으로 체크
		 */
		Path_Advance_Cacul ();
		Path_Backward_Cacul ();
		// The keyboard axis is read first; an active first touch then overrides it.
		Tocuh_KeyIn = Input.GetAxis ("Horizontal");
		//"Horizontal"의 변수 값이 (-)이면 왼쪽으로 이동, (+)이면 오른쪽으로 이동
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary)
			{
				Vector3 Touch_Position =	Input.GetTouch(0).position;

				// A touch exactly on the middle column matches neither test and keeps the axis
				// value; a Canceled phase also keeps it.
				if(Touch_Position.x < HalfWidth)
					Tocuh_KeyIn = -1;
				if(Touch_Position.x > HalfWidth)
					Tocuh_KeyIn = 1;
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Ended) // 도달
			{
				// Lifting the finger zeroes input even if keys are held.
				Tocuh_KeyIn = 0;
			}
		}
		if (Tocuh_KeyIn > 0) { // 오른쪽으로 이동
			// Set before Accel_Method so that, if Left_Bool is still set from earlier left travel,
			// that call sees a reversal.
			Right_Bool = true;
			Accel_Method ("Run");
			Player_Ani.SetBool ("Player_Base_Stop" , false);
			Player_Ani.SetBool ("Player_Base_Move", true);
			// The inactive side is dimmed to alpha 160/255, about 0.63.
			Left_SpriteRenderer.color = hexColor (255, 255, 255, 160);
			Right_SpriteRenderer.color = hexColor (255, 255, 255, 255);
			// With LoadMove_Speed 2, Accel_Val 1 and no trap, this moves 2 units per second toward
			// the waypoint; right after a reversal, Accel_Val -0.45 moves it backward at 0.9 units
			// per second.
			Transform_This_Obj.Translate (RightMove_Vector3 * LoadMove_Speed * Accel_Val * TrapMove_Speed * Time.deltaTime);
		} else if (Tocuh_KeyIn < 0) { // 플레이어 왼쪽으로 이동
			Left_Bool = true;
			Accel_Method ("Run");
			Player_Ani.SetBool ("Player_Base_Stop" , false);
			Player_Ani.SetBool ("Player_Base_Move", true);
			Left_SpriteRenderer.color = hexColor (255, 255, 255, 255);
			Right_SpriteRenderer.color = hexColor (255, 255, 255, 160);
			Transform_This_Obj.Translate (LeftMove_Vector3 * LoadMove_Speed * Accel_Val * TrapMove_Speed * Time.deltaTime);
		} else if (Tocuh_KeyIn == 0) {
			Accel_Method ("Stop");
			Player_Ani.SetBool ("Player_Base_Move", false);
			Player_Ani.SetBool ("Player_Base_Stop" , true);
			Left_SpriteRenderer.color = hexColor (255, 255, 255, 160);
			Right_SpriteRenderer.color = hexColor (255, 255, 255, 160);
			// Coasting uses a fixed 1.5 instead of the stored speed. Stopping from 1, Accel_Val
			// falls 0.85, 0.7 … -0.05, -0.2, so the last steps drift slightly backward; once it
			// clamps to exactly -0.3 the flags are cleared and movement ends.
			if (Right_Bool && Accel_Val != -0.3f) {
				Transform_This_Obj.Translate (RightMove_Vector3 * 1.5f * Accel_Val * TrapMove_Speed * Time.deltaTime);
			} else if(Left_Bool && Accel_Val != -0.3f){
				Transform_This_Obj.Translate (LeftMove_Vector3 * 1.5f * Accel_Val * TrapMove_Speed * Time.deltaTime);
			}
		}
	}

	/// <summary>
	/// Places the object on a stage-specific waypoint and picks its forward and backward neighbours
	/// by scene object name; stage values not listed leave the position and paths unchanged.
	/// </summary>
	public void Start_WayPont(){
		/*
		 * 스테이지 별로 고유의 변수 값들을 설정해 준다.
		 */
		if (Enum_Stage == _Stage.Not_Use)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_11").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_12");
			Path_Backward = GameObject.Find ("Our_ObjPath_10");
		}
		else if (Enum_Stage == _Stage.Stage_1)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_16").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_17");
			Path_Backward = GameObject.Find ("Our_ObjPath_18");
		}
		else if (Enum_Stage == _Stage.Stage_2)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_10").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_11");
			Path_Backward = GameObject.Find ("Our_ObjPath_9");
		}
		else if (Enum_Stage == _Stage.Stage_3)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_6").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_7");
			Path_Backward = GameObject.Find ("Our_ObjPath_5");
		}
		else if (Enum_Stage == _Stage.Stage_4)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_10").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_11");
			Path_Backward = GameObject.Find ("Our_ObjPath_9");
		}
		else if (Enum_Stage == _Stage.Stage_5)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_11").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_12");
			Path_Backward = GameObject.Find ("Our_ObjPath_10");
		}
		else if (Enum_Stage == _Stage.Stage_6)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_15").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_16");
			Path_Backward = GameObject.Find ("Our_ObjPath_14");
		}
		else if (Enum_Stage == _Stage.Stage_7)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_6").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_7");
			Path_Backward = GameObject.Find ("Our_ObjPath_5");
		}
		else if (Enum_Stage == _Stage.Stage_8)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_9").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_10");
			Path_Backward = GameObject.Find ("Our_ObjPath_8");
		}
		else if (Enum_Stage == _Stage.Stage_9)
		{
			// This stage uses the Ene_ path objects rather than the Our_ ones.
			Transform_This_Obj.position = GameObject.Find ("Ene_ObjPath_15").transform.position;
			Path_Advance = GameObject.Find ("Ene_ObjPath_16");
			Path_Backward = GameObject.Find ("Ene_ObjPath_14");
		}
		else if (Enum_Stage == _Stage.Stage_10)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_17").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_18");
			Path_Backward = GameObject.Find ("Our_ObjPath_16");
		}
		else if (Enum_Stage == _Stage.Stage_11)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_13").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_14");
			Path_Backward = GameObject.Find ("Our_ObjPath_11");
		}
		else if (Enum_Stage == _Stage.Stage_12)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_10").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_11");
			Path_Backward = GameObject.Find ("Our_ObjPath_9");
		}
		else if (Enum_Stage == _Stage.Stage_13)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_8").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_9");
			Path_Backward = GameObject.Find ("Our_ObjPath_7");
		}
		else if (Enum_Stage == _Stage.Stage_14)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_13").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_14");
			Path_Backward = GameObject.Find ("Our_ObjPath_12");
		}
		else if (Enum_Stage == _Stage.Stage_15)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_7").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_8");
			Path_Backward = GameObject.Find ("Our_ObjPath_6");
		}
		else if (Enum_Stage == _Stage.Stage_16)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_10").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_11");
			Path_Backward = GameObject.Find ("Our_ObjPath_9");
		}
		else if (Enum_Stage == _Stage.Stage_17)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_23").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_24");
			Path_Backward = GameObject.Find ("Our_ObjPath_22");
		}
		else if (Enum_Stage == _Stage.Stage_18)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_22").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_23");
			Path_Backward = GameObject.Find ("Our_ObjPath_21");
		}
		else if (Enum_Stage == _Stage.Stage_19)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_15").transform.position;
			// The forward neighbour here is Our_ObjPath_0, not the next number.
			Path_Advance = GameObject.Find ("Our_ObjPath_0");
			Path_Backward = GameObject.Find ("Our_ObjPath_14");
		}
		else if (Enum_Stage == _Stage.Stage_20)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_11").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_12");
			Path_Backward = GameObject.Find ("Our_ObjPath_10");
		}
		else if (Enum_Stage == _Stage.Stage_21)
		{
			Transform_This_Obj.position = GameObject.Find ("Our_ObjPath_5").transform.position;
			Path_Advance = GameObject.Find ("Our_ObjPath_6");
			Path_Backward = GameObject.Find ("Our_ObjPath_4");
		}
	}
	public void Path_Advance_Cacul()
	{
		/*
		 * 오른쪽으로 이동하는 의미로 Path_Advance을 사용
		 * 오른쪽으로 이동하는 방향을 구해주는 함수
		 */
		if (Path_Advance != null) {
			// A null waypoint gives a zero vector, as does standing on the waypoint, since
			// normalized returns zero for a near-zero vector; either way input toward that end
			// produces no movement.
			Vector3 targetDir = (Path_Advance.transform.position - transform.position);
			RightMove_Vector3 = targetDir.normalized;
		} else if (Path_Advance == null) {
			RightMove_Vector3 = Vector3.zero;
		}
	}
	public void Path_Backward_Cacul()
	{
		/*
		 * 왼쪽으로 이동하는 의미로 Path_Backward을 사용
		 * 왼쪽으로 이동하는 방향을 구해주는 함수
		 */
		if (Path_Backward != null) {
			Vector3 targetDir = (Path_Backward.transform.position - transform.position);
			LeftMove_Vector3 = targetDir.normalized;
		} else if (Path_Backward == null) {
			LeftMove_Vector3 = Vector3.zero;
		}
	}
	void Accel_Method(string Move_Type)
	{
		/*
		 * 가속 및 감속 방정식
		 */
		if(Accel_Time < Time.timeSinceLevelLoad) {
			Accel_Time = Time.timeSinceLevelLoad + Accel_Rate;
			if (Right_Bool && Left_Bool){

				// Reversal while Accel_Val exceeds 0.2: it is set to -0.5, so the object keeps
				// sliding the old way until Run steps bring it back up. For example, from 0.9 this
				// call ends at -0.45, and nine more steps reach 0.
				if (Tocuh_KeyIn > 0 && Accel_Val > 0.2f) {
					// Above 0.8 it also spawns a braking effect, with the prefab chosen by whether
					// the object is above or below y = 0, and it raises the detection flag.
					if (Accel_Val > 0.8f) {
						if (Transform_This_Obj.position.y <= 0) {
							if (Accel_RightAni != null){
								// The offset is rotated by the collider's local rotation before
								// being added to the player position.
								Instantiate (Accel_RightAni, Transform_This_Obj.position + Transform_Player_Colider.localRotation * Accel_RightVector3, Transform_This_Obj.rotation);
							}
						} else if (Transform_This_Obj.position.y > 0) {
							if (Accel_LeftAni != null){
								Instantiate (Accel_LeftAni, Transform_This_Obj.position + Transform_Player_Colider.localRotation * Accel_RightVector3, Transform_This_Obj.rotation);
							}
						}
						if (Detection_Index != 0){
							Player_Hpbar_Script.Detection_bool = true;
						}
						// Clears the flag after Detection_Index seconds; a reversal during that
						// wait starts another coroutine.
						StartCoroutine (Miss_DelayTime ());
					}
					Right_Bool = false;
					Left_Bool = false;
					Accel_Val = -0.5f;
				} else if (Tocuh_KeyIn < 0 && Accel_Val > 0.2f) {
					if (Accel_Val > 0.8f) {
						if (Transform_This_Obj.position.y <= 0) {
							if (Accel_LeftAni != null){
								Instantiate (Accel_LeftAni, Transform_This_Obj.position + Transform_Player_Colider.localRotation * Accel_LeftVector3, Transform_This_Obj.rotation);
							}
						} else if (Transform_This_Obj.position.y > 0) {
							if (Accel_RightAni != null){
								Instantiate (Accel_RightAni, Transform_This_Obj.position + Transform_Player_Colider.localRotation * Accel_LeftVector3, Transform_This_Obj.rotation);
							}
						}
						if (Detection_Index != 0){
							Player_Hpbar_Script.Detection_bool = true;
						}
						StartCoroutine (Miss_DelayTime ());
					}
					Right_Bool = false;
					Left_Bool = false;
					Accel_Val = -0.5f;
				} else {
					Right_Bool = false;
					Left_Bool = false;
				}
			}
			if (Accel_Val <= 1) {
				if (Move_Type == "Run") {
					// Adds 0.05 per step, so going from 0 to 1 takes 20 steps.
					Accel_Val +=  Accel_Plus;
				} else if (Move_Type == "Stop") {
					// Removes 0.15 per step; from 1 it reaches the -0.3 floor after nine steps,
					// where it is held and the direction flags are cleared.
					Accel_Val -= Accel_Plus * 3;
					if (Accel_Val < -0.3f) {
						Accel_Val = -0.3f;
						Right_Bool = false;
						Left_Bool = false;
					}
				}
				if (Accel_Val > 1)
					Accel_Val = 1;
				else if (Accel_Val < -0.5f)
					Accel_Val = -0.5f;
			}
		}
	}
	IEnumerator Miss_DelayTime()
	{
		yield return new WaitForSeconds(Detection_Index);
		Player_Hpbar_Script.Detection_bool = false;
	}
	public void Tutorial_PlayerStop()
	{
		/*
		* 튜토리얼의 스토리 라인과 부합하기 위해 에니메이션 동작을 제어
		* 실제 평소에는 사용하지 않는 함수
		*/
		Player_Ani.SetBool ("Player_Base_Move", false);
		Player_Ani.SetBool ("Player_Base_Stop", true);
	}
	/// <summary>
	/// Takes channel values from 0 to 255 and scales them to the 0–1 range; the Vector4 converts
	/// implicitly to Color when assigned.
	/// </summary>
	Vector4 hexColor(float r, float g, float b, float a) {
		return new Vector4(r/255, g/255, b/255, a/255);
	}
	/**************************************************************
	 * 트랩과 관련된 함수
	 **************************************************************/
	public void Slow_Method(float Temp_float)
	{
		// Restarting replaces the running slow, so the new duration counts from now rather than
		// adding to the old one.
		if (Slow_Coroutine != null) {
			StopCoroutine (Slow_Coroutine);
			TrapMove_Speed = 0.2f;
		}
		Slow_Coroutine = StartCoroutine (Slow_DelayTime (Temp_float));
	}
	IEnumerator Slow_DelayTime(float Temp_float){
		TrapMove_Speed = 0.2f;
		yield return new WaitForSeconds (Temp_float);
		// Returns to 0 if a stun is still running, so the end of a slow does not free a stunned
		// player; otherwise returns to 1.
		TrapMove_Speed = Stun_Coroutine != null ? 0 : 1;
		Slow_Coroutine = null;
	}
	public void Stun_Method(float Temp_float)
	{
		// A stun cut short never reaches its restore code, so the stashed prefabs are put back
		// first; otherwise the new coroutine would stash the nulls and lose them. Components it
		// disabled stay off until the new stun ends.
		if (Stun_Coroutine != null) {
			StopCoroutine (Stun_Coroutine);
			TrapMove_Speed = 0;
			Accel_LeftAni = Temp_Accel_LeftAni;
			Accel_RightAni = Temp_Accel_RightAni;
		}
		Stun_Coroutine = StartCoroutine (Stun_DelayTime (Temp_float));
	}
	IEnumerator Stun_DelayTime(float Temp_float){
		// Components are looked up on the child named Player_Colider each time a stun starts.
		Player_AttackTable_Script Player_AttackTable_Script = gameObject.transform.FindChild ("Player_Colider").gameObject.GetComponent<Player_AttackTable_Script> ();
		Entire_AutoLook Entire_AutoLook = gameObject.transform.FindChild ("Player_Colider").gameObject.GetComponent<Entire_AutoLook>();
		Player_Hpbar_Script Player_Hpbar_Script = gameObject.transform.FindChild ("Player_Colider").gameObject.GetComponent<Player_Hpbar_Script> ();

		Player_Ani.SetBool ("Player_Base_Stop", false);
		Player_Ani.SetBool ("Player_Base_Move", false);
		Player_Ani.SetBool ("Player_Stun_Start", true);

		TrapMove_Speed = 0;
		Player_AttackTable_Script.enabled = false;
		Entire_AutoLook.enabled = false;
		Player_Hpbar_Script.Barrier_Bool = false;
		Temp_Accel_LeftAni = Accel_LeftAni;
		// With both prefabs null, Accel_Method spawns no braking effect during the stun.
		Accel_LeftAni = null;
		Temp_Accel_RightAni = Accel_RightAni;
		Accel_RightAni = null;

		yield return new WaitForSeconds (Temp_float);

		Accel_LeftAni = Temp_Accel_LeftAni;
		Accel_RightAni = Temp_Accel_RightAni;
		Player_Ani.SetBool ("Player_Stun_End", true);
		TrapMove_Speed = 1;
		Player_AttackTable_Script.enabled = true;
		Entire_AutoLook.enabled = true;
		Player_Hpbar_Script.Barrier_Bool = true;
		Stun_Coroutine = null;
	}
	public void Curse_Method(float Temp_float)
	{
		// As with the stun, the replaced coroutine never re-enables auto-look; the new one does so
		// when it ends.
		if (Curse_Coroutine != null) {
			StopCoroutine (Curse_Coroutine);
		}
		Curse_Coroutine = StartCoroutine(Curse_DelayTime(Temp_float));
	}
	IEnumerator Curse_DelayTime(float Temp_float){
		Curse_Colider = gameObject.transform.FindChild ("Player_Colider").gameObject;
		Entire_AutoLook Entire_AutoLook = Curse_Colider.GetComponent<Entire_AutoLook> ();
		Entire_AutoLook.enabled = false;
		Curse_Spin = new Vector3 (0, 0, 1);
		// The spin starts from the collider's current rotation.
		Curse_Rotation = Curse_Colider.transform.rotation;

		// Cancels every pending Invoke on this component, not just Invoke_Curse, before starting
		// the repeating spin every 0.01 s.
		CancelInvoke ();
		InvokeRepeating ("Invoke_Curse", 0, 0.01f);
		yield return new WaitForSeconds (Temp_float);
		CancelInvoke ("Invoke_Curse");

		Entire_AutoLook.enabled = true;
		Curse_Coroutine = null;
	}
	void Invoke_Curse(){
		// Adds one degree around Z to the stored rotation on each call and writes it back to the
		// collider.
		Curse_Rotation.eulerAngles += Curse_Spin;
		Curse_Colider.transform.rotation = Curse_Rotation;
	}
	public void Elasticity_Method()
	{
		// The coroutine is not stored in a field, so it cannot be cancelled and repeated calls run
		// side by side.
		StartCoroutine (Elasticity_DelayTime ());
	}
	IEnumerator Elasticity_DelayTime(){
		// The negative multiplier reverses travel at double rate for 0.2 s, and Accel_Val restarts
		// from 0. For example, holding right with LoadMove_Speed 2, the first step moves 2 × 0.05
		// × -2 = -0.2 units per second, which is backward.
		TrapMove_Speed = -2;
		Accel_Val = 0;
		yield return new WaitForSeconds (0.2f);
		// Ends at 0 if a stun is running, otherwise at 1.
		TrapMove_Speed = Stun_Coroutine != null ? 0 : 1;
	}
}
