/*
 * Moves from this screen to another scene behind a closing-door transition. Each Move_ method
 * shows the door overlay with a random translated loading line in the "Dimbo" font. All but
 * Move_Main first save the stage list's scroll x under "Main_Coordinate_X". It then starts a
 * matching coroutine that plays the click sound, closes the door with its sound and loads the
 * named scene. The inventory, characteristic, item store and cash store buttons also step the
 * "KillBoss2_Etc_1" quest counter.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
/// <summary>
/// 각 씬 이동관련
/// </summary>
public class Main_Scene_Button : MonoBehaviour {

	public Profile_Panel Profile_Panel; //플레이어 정보관련 스크립트
	
	public GameObject Door_Obj; 
	/// <summary>
	/// Setting its "Close_The_Door" bool to true plays the closing door; nothing in this class sets
	/// it back to false.
	/// </summary>
	public Animator Door_Ani;
	public UnityEngine.UI.Text Loading_Text;	

	/// <summary>
	/// Only the local x of this object's RectTransform is saved before leaving; y is not stored.
	/// </summary>
	public GameObject Main_Scroll_Coordinate;   //스테이지 리스트 좌표

	public AudioClip Entire_Button_Sound;
	public AudioClip Door_Open_Sound;
	public AudioClip Door_Close_Sound;

	/// <summary>
	/// 인벤씬으로 이동하는 메소드(JSON 번역 or 출석체크 퀘스트 or 씬 좌표유지)
	/// </summary>
	public void Move_Inventory() {
		// This button advances "KillBoss2_Etc_1" only from 1 to 2. Characteristic, item store and
		// cash store take it 2→3, 3→4 and 4→5, so only that visiting order walks it from 1 to 5.
		// Any other value passes through unchanged.
		if(PlayerPrefs.GetInt("KillBoss2_Etc_1") == 1) {
			PlayerPrefs.SetInt("KillBoss2_Etc_1", PlayerPrefs.GetInt("KillBoss2_Etc_1") + 1);	
		}
		PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
		Door_Obj.SetActive(true);
		// The int overload of Random.Range excludes its upper bound, so the loading line index is
		// one of 25 through 41. The text is also kept in the static Main_Manager field.
		Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(Random.Range(25, 42));		
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Loading_Text.text =  Main_Manager.Loading_Detail_String;
		// The method returns at once; the coroutine does the waiting and the actual scene load.
		StartCoroutine(Door_Move_Inventory());
	}

	/// <summary>
	/// Timeline: click sound at 0 s, door close and its sound at 0.4 s, scene load at about 1.567
	/// s.
	/// </summary>
	IEnumerator Door_Move_Inventory() {		
		audio.PlayOneShot(Entire_Button_Sound);
		yield return new WaitForSeconds(0.4f);
		Door_Ani.SetBool("Close_The_Door", true);
		audio.PlayOneShot(Door_Close_Sound);
		yield return new WaitForSeconds(1.167f);
		// LoadLevel replaces the current scene, which is why the scroll position was written to
		// PlayerPrefs before the coroutine started.
		Application.LoadLevel("KillBoss2_Inventory");
	}

	/// <summary>
	/// 아이템스토어씬으로 이동하는 메소드(JSON 번역 or 출석체크 퀘스트 or 씬 좌표유지)
	/// </summary>
	public void Move_ItemStore() {		
		if(PlayerPrefs.GetInt("KillBoss2_Etc_1") == 3) {
			PlayerPrefs.SetInt("KillBoss2_Etc_1", PlayerPrefs.GetInt("KillBoss2_Etc_1") + 1);	
		}
		PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
		Door_Obj.SetActive(true);
		Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(Random.Range(25, 42));		
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Loading_Text.text =  Main_Manager.Loading_Detail_String;
		StartCoroutine (Door_Move_ItemStore());
	}

	IEnumerator Door_Move_ItemStore() {
		audio.PlayOneShot( Entire_Button_Sound );
		yield return new WaitForSeconds(0.4f);
		Door_Ani.SetBool("Close_The_Door", true);
		audio.PlayOneShot( Door_Close_Sound );
		yield return new WaitForSeconds(1.167f);
		Application.LoadLevel("KillBoss2_ItemStore");
		
	}

	/// <summary>
	/// 특성창씬으로 이동하는 메소드(JSON 번역 or 출석체크 퀘스트 or 씬 좌표유지)
	/// </summary>
	public void Move_Characteristic() {
		if(PlayerPrefs.GetInt("KillBoss2_Etc_1") == 2) {
			PlayerPrefs.SetInt("KillBoss2_Etc_1", PlayerPrefs.GetInt("KillBoss2_Etc_1") + 1);	
		}
		PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
		Door_Obj.SetActive(true);
		Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(Random.Range(25, 42));		
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Loading_Text.text =  Main_Manager.Loading_Detail_String;
		StartCoroutine (Door_Move_Characteristic());
	}

	IEnumerator Door_Move_Characteristic() {
		audio.PlayOneShot( Entire_Button_Sound );
		yield return new WaitForSeconds(0.4f);
		Door_Ani.SetBool("Close_The_Door", true);
		audio.PlayOneShot( Door_Close_Sound );
		yield return new WaitForSeconds(1.167f);
		Application.LoadLevel("KillBoss2_Characteristic");
	}

	/// <summary>
	/// 업적씬으로 이동하는 메소드(JSON 번역 or 씬 좌표유지)
	/// </summary>
	public void Move_Achievment() {
		// Unlike the inventory and store buttons, this one leaves the quest counter alone.
		PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
		Door_Obj.SetActive(true);
		Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(Random.Range(25, 42));		
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Loading_Text.text =  Main_Manager.Loading_Detail_String;
		StartCoroutine (Door_Move_Achievment());
		
	}

	IEnumerator Door_Move_Achievment() {
		audio.PlayOneShot( Entire_Button_Sound );
		yield return new WaitForSeconds(0.4f);
		Door_Ani.SetBool("Close_The_Door", true);					
		audio.PlayOneShot( Door_Close_Sound );
		yield return new WaitForSeconds(1.167f);
		Application.LoadLevel("KillBoss2_Achievment");
	}

	/// <summary>
	/// 캐시스토어씬으로 이동하는 메소드(JSON 번역 or 출석체크 퀘스트 or 씬 좌표유지)
	/// </summary>
	public void Move_CashStore() {		
		if(PlayerPrefs.GetInt("KillBoss2_Etc_1") == 4) {
			PlayerPrefs.SetInt("KillBoss2_Etc_1", PlayerPrefs.GetInt("KillBoss2_Etc_1") + 1);	
		}
		PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
		Door_Obj.SetActive(true);
		Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(Random.Range(25, 42));		
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Loading_Text.text =  Main_Manager.Loading_Detail_String;
		StartCoroutine (Door_Move_CashStore());
	}

	IEnumerator Door_Move_CashStore() {
		audio.PlayOneShot( Entire_Button_Sound );
		yield return new WaitForSeconds(0.4f);
		Door_Ani.SetBool("Close_The_Door", true);
		audio.PlayOneShot( Door_Close_Sound );
		yield return new WaitForSeconds(1.167f);
		Application.LoadLevel("KillBoss2_CashStore");
		
	}

	/// <summary>
	/// 메인씬으로 이동하는 메소드(JSON 번역)
	/// </summary>
	public void Move_Main() {		
		// No Main_Coordinate_X is saved here, so the value stored by the last other move stays in
		// PlayerPrefs.
		Door_Obj.SetActive(true);
		Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(Random.Range(25, 42));		
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Loading_Text.text =  Main_Manager.Loading_Detail_String;
		StartCoroutine (Door_Move_Main());
	}

	IEnumerator Door_Move_Main() {
		audio.PlayOneShot( Entire_Button_Sound );
		yield return new WaitForSeconds(0.4f);
		Door_Ani.SetBool("Close_The_Door", true);
		audio.PlayOneShot( Door_Close_Sound );
		yield return new WaitForSeconds(1.167f);
		Application.LoadLevel("KillBoss2_Main");
		
	}
	
}
