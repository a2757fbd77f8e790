/*
 * At start, reads the saved armor, shield and sword item names, parses the number after their
 * first three characters, and shows the matching sprite on the UI portrait and the body renderers.
 * The number is one-based and the arrays are zero-based.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Equipment_Change : MonoBehaviour
{
//----[In-Game UI] Player Equipment UI ------
	// Base UI
	public GameObject Player_Post;
	public GameObject Player_Armor;
	public GameObject Player_Body;
	public GameObject Player_Shield;
	public GameObject Player_Sword;
	public Sprite[] Head_Image;
	public Sprite[] Body_Image;
	public Sprite[] ShieldImage;
	public Sprite[] Sword_Image;
//####################################
	void Start ()
	{	
		int Temp_Num;
		// Example: if the characters from index 3 on are "2", element 1 is used. The armor number
		// picks both the head and body sprites.
		Temp_Num = int.Parse(PlayerPrefs.GetString("KillBoss2_Armor_ItemName").Substring(3));
		Player_Post.GetComponent<Image>().sprite = Head_Image[Temp_Num-1];
		Player_Armor.GetComponent<SpriteRenderer>().sprite = Head_Image[Temp_Num-1];
		Player_Body.GetComponent<SpriteRenderer>().sprite = Body_Image[Temp_Num-1];
		
		Temp_Num = int.Parse(PlayerPrefs.GetString("KillBoss2_Shield_ItemName").Substring(3));
		Player_Shield.GetComponent<SpriteRenderer>().sprite = ShieldImage[Temp_Num-1];
		
		Temp_Num = int.Parse(PlayerPrefs.GetString("KillBoss2_Sword_ItemName").Substring(3));
		Player_Sword.GetComponent<SpriteRenderer>().sprite = Sword_Image[Temp_Num-1];
	}
}
