/*
 * Inserts a new item entry into the saved slot list for one equipment kind and records which slot
 * number it took. The list is kept in PlayerPrefs as entries "num-name-type-grade;" in ascending
 * slot order. Item_PlaceEmpty puts the new entry in the first gap in the numbering, or after the
 * last entry, then writes the list back and lowers that kind's empty-slot counter.
 */
using UnityEngine;

public class Item_Create : MonoBehaviour {
	public int Creat_SlotNum;

	public void Item_PlaceEmpty(string Temp_Type, string Item_Name, string Item_Type, string Item_Grade ) {

		string Saved_Content = "";
		
		// An unmatched Temp_Type leaves the list empty, so an entry for slot 0 is built but never
		// saved.
		if ( Temp_Type == "content_Sword")
			Saved_Content = PlayerPrefs.GetString("content_Sword");
		else if ( Temp_Type == "content_Shield" ) 
			Saved_Content = PlayerPrefs.GetString("content_Shield");
		else if ( Temp_Type == "content_Armor" ) 
			Saved_Content = PlayerPrefs.GetString("content_Armor");
		
		string New_Content = Saved_Content;
		string[] Saved_Slots = New_Content.Split(';');
		
		bool Check = false;
		New_Content = "";
		
		// An empty list splits into one empty element, so the item goes to slot 0 and the loop
		// below does not run.
		if ( Saved_Slots.Length == 1 ) {
			New_Content = New_Content + "0" + "-" + Item_Name + "-" + Item_Type + "-" + Item_Grade + ";";
			Creat_SlotNum = 0;
		} 
		
		// Each entry ends in ';', so Split leaves an empty last element that the loop skips.
		// Example: "0-a;1-b;3-c;" gives four parts; at i = 2 the saved 3 differs from Num 2, so
		// the new entry is written as slot 2 before "3-c".
		for ( int i = 0, Num = 0; i < ( Saved_Slots.Length - 1); i++, Num++) {
			
			string[] Slot_Fields = Saved_Slots[i].Split ('-');
			int Saved_Num = int.Parse( Slot_Fields[0] );
			
			if ( Saved_Num != Num && ! Check ) {
				New_Content = New_Content + Num + "-" + Item_Name + "-" + Item_Type + "-" + Item_Grade + ";";
				Creat_SlotNum = Num;
				Check = true;
			} 
			
			New_Content += Saved_Slots[i] + ";";
			
			// With no gap found, the new entry goes after the last one, numbered one past its
			// index.
			if ( i == ( Saved_Slots.Length - 2 ) && ! Check ) {
				New_Content = New_Content + ( i + 1 ).ToString() + "-" +  Item_Name + "-" + Item_Type + "-" + Item_Grade + ";";
				Check = true;
				Creat_SlotNum = ( i + 1 );
			}
		} 
		
		// Empty Slots Number -1
		if ( Temp_Type == "content_Sword" )  {
			PlayerPrefs.SetString( "content_Sword", New_Content );
			PlayerPrefs.SetInt("emptySlots_Sword", PlayerPrefs.GetInt("emptySlots_Sword") -1 );
		} else if ( Temp_Type == "content_Shield" ) {
			PlayerPrefs.SetString( "content_Shield", New_Content );
			PlayerPrefs.SetInt("emptySlots_Shield", PlayerPrefs.GetInt("emptySlots_Shield") -1 );
		} else if ( Temp_Type == "content_Armor" ) {
			PlayerPrefs.SetString( "content_Armor", New_Content );	
			PlayerPrefs.SetInt("emptySlots_Armor", PlayerPrefs.GetInt("emptySlots_Armor") -1 );
		}
	}
}
