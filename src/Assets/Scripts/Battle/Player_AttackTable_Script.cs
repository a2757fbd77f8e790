/*
 * Fires the player's automatic attacks for the equipped weapon. Start reads stats from
 * PlayerPrefs, picks the weapon class from the stored item name and then the matching prefabs,
 * offset, angle and sound. Update ticks a timer that, while a touch is held, spawns an afterimage
 * and then, 0.14 seconds later, a damage-carrying spirit prefab. The other classes can fire skills
 * through the two public methods, which reuse the same spawn point.
 */
using UnityEngine;
using System.Collections;

public class Player_AttackTable_Script : MonoBehaviour {

	public _WeaponType _Attack_Type;
	public GameObject Attack_Position;
	
	public GameObject[] Afterimage_Prefab = new GameObject[3];
	public GameObject[] AttackSpirit_Prfefab = new GameObject[3];
	
	private GameObject AfterImage_Copy;
	private GameObject AttackSpirit_Copy;
	private GameObject AttackSpirit_Instantiate;
	
	/// <summary>
	/// Extra z-rotation applied on top of this object's rotation. It stays identity for the spear
	/// until its first attack.
	/// </summary>
	private Quaternion Weapon_Dir_Qua = Quaternion.identity;
	    
	/// <summary>
	/// Time, in Time.timeSinceLevelLoad seconds, when the next attack tick is allowed. It starts at
	/// 0, so the first frame always ticks.
	/// </summary>
	private float Attack_Rate_Time;
	private int Attack_Damage;
	private float Attack_Rate_Val;
	private Vector3 Attack_Distance;
	private int Weapon_EngleVal;
	
	private Transform Transform_This_Obj;
	private int Critical_Chance;
	private float Critical_Index;
	
	// 전사 기본스킬 변수 - 파티클 생성 크기 조절
	private Vector3 Skill_Vector3;
	private GameObject Skill_Instantiate;
	public GameObject Attack_of_beginner;
	public GameObject Attack_of_beginner_Serve;
	
	// 궁수 기절시키는 스킬
	public GameObject Shadow_in_the_heavens;
	
	// 근접 무기 소리 재생
	public AudioClip Player_Attack_Empty_Sound;
	public AudioClip Player_Attack_Sword_Sound;
	public AudioClip Player_Attack_Spear_Sound;
	public AudioClip Player_Attack_Ax_Sound;
	
	private void Start () {
		// 게임 시작시 플레이어 오브젝트에 부여할 공격력 캐싱
		Attack_Damage = PlayerPrefs.GetInt("KillBoss2_Sword_AtkPower") + PlayerPrefs.GetInt("KillBoss2_Value_AtkPower");
 		// Ad bonus multiplies damage by 1.2 and truncates, e.g. 50 becomes 60.
 		if(Main_UnityAds.UnityAds_Effect) Attack_Damage = (int)(Attack_Damage*1.2f);		
		// 공격 속도
		Attack_Rate_Val = (PlayerPrefs.GetInt("KillBoss2_Sword_AtkSpeed")*(1 - (PlayerPrefs.GetInt("KillBoss2_Value_AtkSpeed")*0.01f)))*0.01f;  
		
		// Read as a percent from 0 to 100 and compared against a roll in
		// Player_AttackSpirit_Method.
		Critical_Chance = PlayerPrefs.GetInt("Penetration Value");    // 관통확률
		// Stored as a percent multiplier, e.g. 150 gives 1.5x damage on a critical hit.
		Critical_Index = PlayerPrefs.GetInt("Fatal blow Value")*0.01f; // 치명타 배율
		
		// 전사 기본 스킬 프리팹 과 서브이펙트 프리팹 생성 시점 지정
		Skill_Vector3 = new Vector3(-0.45f,0.5f,0);
		
		// Parses the item name from its fourth character on as a number. A number that matches no
		// case leaves _Attack_Type at its Inspector value, and a non-numeric suffix makes
		// int.Parse throw.
		switch(int.Parse(PlayerPrefs.GetString("KillBoss2_Sword_ItemName").Substring(3))) {
			case 1: case 2: case 3: case 8: case 10: case 14: case 15:
			case 21: case 22: case 23: case 24: case 26: case 30: case 35: case 37:
			case 38: case 41: case 45: case 51: case 55:
				_Attack_Type = _WeaponType.Type_Sword;
			break;
			case 6: case 7: case 11: case 13: case 18: case 19: case 20: case 28: case 33: 
			case 34: case 40: case 43: case 44: case 46: case 50: case 52: case 54:
				_Attack_Type = _WeaponType.Type_Spear;
			break;
			case 4: case 5: case 9: case 12: case 16: case 17: case 25: case 27: 
			case 29: case 31: case 32: case 36: case 39: case 42: case 47: case 48:
			case 49: case 53:
				_Attack_Type = _WeaponType.Type_Ax;
			break;			
		}
		
		// The prefab array index follows the weapon order: 0 is sword, 1 is spear, 2 is ax.
		switch(_Attack_Type) {
			case _WeaponType.Type_Sword:
				Attack_Distance = new Vector3(0,0.2f,0);
				AfterImage_Copy = Afterimage_Prefab[0];
				AttackSpirit_Copy = AttackSpirit_Prfefab[0];
				Weapon_EngleVal = 5;
				Weapon_Dir_Qua.eulerAngles = new Vector3(0,0,Weapon_EngleVal);
				Player_Attack_Empty_Sound = Player_Attack_Sword_Sound;
			break;
			// The spear sets no angle here because each spear attack rolls its own angle.
			case _WeaponType.Type_Spear:
				Attack_Distance = new Vector3(-0.2f,0.8f,0);
				AfterImage_Copy = Afterimage_Prefab[1];
				AttackSpirit_Copy = AttackSpirit_Prfefab[1];
				Player_Attack_Empty_Sound = Player_Attack_Spear_Sound;
			break;
			case _WeaponType.Type_Ax:
				Attack_Distance = new Vector3(0,0,0);
				AfterImage_Copy = Afterimage_Prefab[2];
				AttackSpirit_Copy = AttackSpirit_Prfefab[2];
				Weapon_EngleVal = 180;
				Weapon_Dir_Qua.eulerAngles = new Vector3(0,0,Weapon_EngleVal);
				Player_Attack_Empty_Sound = Player_Attack_Ax_Sound;
			break;
		} // switch end ;
		
		Transform_This_Obj = this.gameObject.GetComponent<Transform>();
	}
	
	private void Update () {
		// The timer is re-armed on every tick even when no touch is held, so attacks stay on the
		// Attack_Rate_Val cadence.
		if(Attack_Rate_Time < Time.timeSinceLevelLoad) {
			Attack_Rate_Time = Time.timeSinceLevelLoad + Attack_Rate_Val;
			Player_Afterimage_Method();
		} 
	}
	
	// 플레이어 공격 스피릿 이펙트 생성 메서드
	private void Player_Afterimage_Method() {
		if(Entire_Player_Move.Tocuh_KeyIn != 0) {
            if(_Attack_Type == _WeaponType.Type_Spear) {
               // Random.Range on ints excludes the max, so the angle falls between -3 and 16
               // degrees.
               Weapon_EngleVal = Random.Range(-10,10) + 7;
                Weapon_Dir_Qua.eulerAngles = new Vector3(0,0,Weapon_EngleVal);
            }
           
            // The spawn point is shifted by the weapon offset, which is rotated into this object's
            // local frame.
            Instantiate(AfterImage_Copy,Attack_Position.transform.position + (Transform_This_Obj.localRotation*Attack_Distance),Transform_This_Obj.rotation*Weapon_Dir_Qua); 
			// 공격 프리팹 생성 전 딜레이
            StartCoroutine(AttackPrefab_DelayTime(0.14f));		
        }
	}
	
	// 플레이어 공격 스피릿 이펙트 생성 메서드 딜레이 타임
	private IEnumerator AttackPrefab_DelayTime(float Temp_Float) {                                                                                
		// 원하는 설정값으로 대기 후 설정해 둔 함수 실행
		yield return new WaitForSeconds(Temp_Float);
		
		// 프리팹 생성 수행 
		Player_AttackSpirit_Method();
	}
	
	// 플레이어 공격 스피릿 이펙트 생성
	private void Player_AttackSpirit_Method() {
	   audio.PlayOneShot(Player_Attack_Empty_Sound); // 공격 이벤트 발생시 소리 출력
       AttackSpirit_Instantiate = Instantiate(AttackSpirit_Copy,Attack_Position.transform.position + (Transform_This_Obj.localRotation*Attack_Distance),Transform_This_Obj.rotation*Weapon_Dir_Qua) as GameObject;
       
       // Only the ax spirit gets the current Entire_AutoLook target, and Ax_Guided is added to its
       // Ax_AddApply delegate.
       if(_Attack_Type == _WeaponType.Type_Ax) {
           AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Target_Trans = this.gameObject.GetComponent<Entire_AutoLook>().Target_Pos;    
           AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Ax_AddApply += AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Ax_Guided;
       }

		// 크리티컬 확률 드렀는지 안드렀는지 체크
		int Critical_Roll = Random.Range(0,100);
		// 크리티컬 확률 검증
		if(Critical_Chance <= Critical_Roll) AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Attack_Damage 
		= Attack_Damage + Player_Hpbar_Script.Life_and_Death_AddDamge + PlayEtc_Pot_Com_Ski_Script.Combo_AddDamage;
		else if(Critical_Chance > Critical_Roll) {
			// Critical when Critical_Chance is greater than the roll from 0 to 99, e.g. a chance
			// of 30 crits on rolls 0 to 29. Big_Text marks the hit, and Critical_Index scales the
			// sum of the base, Life_and_Death and combo damage.
			AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Big_Text = true;
			AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Attack_Damage 
			= (int)((Attack_Damage + Player_Hpbar_Script.Life_and_Death_AddDamge + PlayEtc_Pot_Com_Ski_Script.Combo_AddDamage)*Critical_Index);	
		}
       
	}
	
	public void Attack_of_Beginner_Skill(int Damage_Percent) {
		Skill_Instantiate = Instantiate(Attack_of_beginner,Attack_Position.transform.position + (Transform_This_Obj.localRotation*Skill_Vector3),Transform_This_Obj.rotation) as GameObject;
		// Uses base damage only, without the life or combo bonuses, e.g. 40 at 250 percent gives
		// 100.
		Skill_Instantiate.GetComponent<Player_AttackPrefab_Script>().Attack_Damage = (int)(Attack_Damage * (Damage_Percent * 0.01f));
		Instantiate(Attack_of_beginner_Serve,Attack_Position.transform.position+ (Transform_This_Obj.localRotation*Skill_Vector3),Transform_This_Obj.rotation);
	}
	
	// 궁수 공중에서 몬스터를 스턴시킨다!!
	public void Shadow_in_the_heavens_Skill(int Skill_Damage) {
		// Shares the warrior skill offset and takes the damage value as given, unscaled.
		Skill_Instantiate = Instantiate(Shadow_in_the_heavens,Attack_Position.transform.position + (Transform_This_Obj.localRotation*Skill_Vector3),Transform_This_Obj.rotation) as GameObject;
		Skill_Instantiate.GetComponent<Player_AttackPrefab_Script>().Attack_Damage = Skill_Damage;
	}
}
