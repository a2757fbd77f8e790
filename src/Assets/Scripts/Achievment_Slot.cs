using UnityEngine;
using System.Collections;
using UnityEngine.UI;

// One achievement row (prefab). Achievment_Manager fills it; Main_Manager copies
// child(0)'s Image (the mark) and child(0).child(0)'s Text (the title) for the toasts.
public class Achievment_Slot : MonoBehaviour {

	public Image[]		Achiev_Trophy = new Image[5];	// tier trophies
	public Text			Achiev_Title;
	public Text			Gauge_Title;
	public Text			Gauge_Text;
	public Text			Reward_Text;
	public Image		Achiev_Mark;		// category mark
	public Image		Reward_Image;
	public Image		Gauge_Image;		// progress (fillAmount)
	public Button		Receive_Btn;
	public GameObject	Achiev_Daily;		// daily badge

	Coroutine			Gauge_Coroutine;

	// Claim effect start: the gauge fills again over a second.
	public void Gauge_Init_Action() {
		if (Gauge_Coroutine != null)
			StopCoroutine(Gauge_Coroutine);
		Gauge_Coroutine = StartCoroutine(Gauge_Fill());
	}

	// Claim effect end: gauge full.
	public void Gauge_Exit_Action() {
		if (Gauge_Coroutine != null)
			StopCoroutine(Gauge_Coroutine);
		Gauge_Coroutine = null;
		Gauge_Image.fillAmount = 1;
	}

	IEnumerator Gauge_Fill() {
		float Fill_Val = 0;
		while (Fill_Val < 1) {
			Gauge_Image.fillAmount = Fill_Val;
			Fill_Val += Time.deltaTime;
			yield return null;
		}
		Gauge_Image.fillAmount = 1;
		Gauge_Coroutine = null;
	}
}
