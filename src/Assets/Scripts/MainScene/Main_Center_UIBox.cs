/*
 * Fills the main screen counters once at start: the potion count, and for swords, shields and
 * armor a used/total text.
 */
using UnityEngine;

using UnityEngine.UI;

public class Main_Center_UIBox : MonoBehaviour {

	public Text Potion_Text;
	public Text Sword_Text;
	public Text Shield_Text;
	public Text Armor_Text;

	void Start () {

		int Temp_Potion;
		int Temp_Sword;
		int Temp_Shield;
		int Temp_Armor;
		int Used;

		Temp_Potion = PlayerPrefs.GetInt("KillBoss2_Potion_Number");

		Potion_Text.text = Temp_Potion.ToString();

		// Used is total slots minus empty slots; slots_Sword 20 and emptySlots_Sword 15 show
		// "5/20".
		Used = ( ( PlayerPrefs.GetInt("slots_Sword") ) - ( PlayerPrefs.GetInt("emptySlots_Sword") ) );
		Temp_Sword = PlayerPrefs.GetInt("slots_Sword");

		Sword_Text.text = Used.ToString() + "/" + Temp_Sword.ToString();

		Used = ( ( PlayerPrefs.GetInt("slots_Shield")) - ( PlayerPrefs.GetInt("emptySlots_Shield") ) );
		Temp_Shield = PlayerPrefs.GetInt("slots_Shield");

		Shield_Text.text = Used.ToString() + "/" + Temp_Shield.ToString();

		Used = ( ( PlayerPrefs.GetInt("slots_Armor")) - ( PlayerPrefs.GetInt("emptySlots_Armor") ) );
		Temp_Armor = PlayerPrefs.GetInt("slots_Armor");
		
		Armor_Text.text = Used.ToString() + "/" + Temp_Armor.ToString();
	}
}
