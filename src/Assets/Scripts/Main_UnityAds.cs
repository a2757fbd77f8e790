/*
 * Tracks one rewarded ad per stage start through "KillBoss2_UnityAds" (0 available, 1 used).
 * UnityAds_Ani_Check mirrors it into the ad box animator and static flag. A finished ad sets it to
 * 1 and counts a quest step. Move_Play_Stage resets it to 0.
 */
using UnityEngine;
using UnityEngine.Advertisements;
/// <summary>
/// 광고보기 메소드
/// </summary>
public class Main_UnityAds : MonoBehaviour {

	public Animator Ad_Box_Ani;
	public static bool UnityAds_Effect;	//iPhone 4s에서 일시정지 발생여 onPause가 발동됨으로 이를 방지(onPause는 광고실행도 포함된다...)
	
	void Start () {
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}

	public void UnityAds_Ani_Check() {
		if (PlayerPrefs.GetInt("KillBoss2_UnityAds") == 0) {
			Ad_Box_Ani.SetBool("Ad_Box_Activity",false);
			UnityAds_Effect = false;
		} else if(PlayerPrefs.GetInt("KillBoss2_UnityAds") == 1) {
			Ad_Box_Ani.SetBool("Ad_Box_Activity",true);
			UnityAds_Effect = true;
		}
	}

	public void Unity_Ads_Start() {
		// Both the unused flag and a ready zone are required; otherwise the press does nothing.
		if (PlayerPrefs.GetInt("KillBoss2_UnityAds") == 0 && Advertisement.IsReady("rewardedVideoZone")) {		
			Advertisement.Show("rewardedVideoZone", new ShowOptions { resultCallback = Temp_Result => {
				if (Temp_Result != ShowResult.Finished) return;	// a skipped or failed ad pays nothing
				PlayerPrefs.SetInt("KillBoss2_Growth_0", PlayerPrefs.GetInt("KillBoss2_Growth_0") + 1);	//퀘스트수행
				PlayerPrefs.SetInt("KillBoss2_UnityAds", 1);
				Ad_Box_Ani.SetBool("Ad_Box_Activity",true);
				UnityAds_Effect = true;
			}});
		}				
	} 
}
