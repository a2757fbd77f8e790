using UnityEngine;

public class Item_Create : MonoBehaviour {
	public int Creat_SlotNum;

	public void Item_PlaceEmpty(string Temp_Type, string Item_Name, string Item_Type, string Item_Grade ) {

		string Katana = "";
		
		if ( Temp_Type == "content_Sword")
			Katana = PlayerPrefs.GetString("content_Sword");
		else if ( Temp_Type == "content_Shield" ) 
			Katana = PlayerPrefs.GetString("content_Shield");
		else if ( Temp_Type == "content_Armor" ) 
			Katana = PlayerPrefs.GetString("content_Armor");
		
		string Wocky = Katana;
		string[] _Soccoli = Wocky.Split(';');
		
		bool Check = false;
		Wocky = "";
		
		if ( _Soccoli.Length == 1 ) {
			Wocky = Wocky + "0" + "-" + Item_Name + "-" + Item_Type + "-" + Item_Grade + ";";
			Creat_SlotNum = 0;
		} 
		
		for ( int i = 0, Num = 0; i < ( _Soccoli.Length - 1); i++, Num++) {
			
			string[] _Vegetable = _Soccoli[i].Split ('-');
			int Num2 = int.Parse( _Vegetable[0] );
			
			if ( Num2 != Num && ! Check ) {
				Wocky = Wocky + Num + "-" + Item_Name + "-" + Item_Type + "-" + Item_Grade + ";";
				Creat_SlotNum = Num;
				Check = true;
			} 
			
			Wocky += _Soccoli[i] + ";";
			
			if ( i == ( _Soccoli.Length - 2 ) && ! Check ) {
				Wocky = Wocky + ( i + 1 ).ToString() + "-" +  Item_Name + "-" + Item_Type + "-" + Item_Grade + ";";
				Check = true;
				Creat_SlotNum = ( i + 1 );
			}
		} 
		
		// Empty Slots Number -1
		if ( Temp_Type == "content_Sword" )  {
			PlayerPrefs.SetString( "content_Sword", Wocky );
			PlayerPrefs.SetInt("emptySlots_Sword", PlayerPrefs.GetInt("emptySlots_Sword") -1 );
		} else if ( Temp_Type == "content_Shield" ) {
			PlayerPrefs.SetString( "content_Shield", Wocky );
			PlayerPrefs.SetInt("emptySlots_Shield", PlayerPrefs.GetInt("emptySlots_Shield") -1 );
		} else if ( Temp_Type == "content_Armor" ) {
			PlayerPrefs.SetString( "content_Armor", Wocky );	
			PlayerPrefs.SetInt("emptySlots_Armor", PlayerPrefs.GetInt("emptySlots_Armor") -1 );
		}
	}
}
