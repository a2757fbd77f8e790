using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// 번역 텍스트와 폰트를 돌려주는 클래스 (Text and font lookup).
/// Texts come from Translation_English.txt, embedded in the game assembly and read once on first use:
/// "[Section]" lines open a table, "index=text" lines fill it ("\n" in a text is a line break),
/// "#" lines are comments. An unknown section or index gives an empty string.
/// </summary>
public static class Json_Translation_Script
{
	private const string Table_Resource = "Translation_English.txt";

	private static Dictionary<string, Dictionary<int, string>> Table_Dic;
	private static Dictionary<string, Font> Font_Dic = new Dictionary<string, Font>();

	// Fonts are art: a blank placeholder per name, made once and shared
	public static Font Return_Font(string Font_Name)
	{
		Font Temp_Font;
		if (!Font_Dic.TryGetValue(Font_Name, out Temp_Font))
		{
			Temp_Font = new Font();
			Temp_Font.name = Font_Name;
			Font_Dic[Font_Name] = Temp_Font;
		}
		return Temp_Font;
	}

	public static string Translation_Main_Etc(int Index) { return Find_Text("Main_Etc", Index); }
	public static string Translation_Inven(int Index) { return Find_Text("Inven", Index); }
	public static string Translation_Achive(int Index) { return Find_Text("Achive", Index); }
	public static string Translation_Character(int Index) { return Find_Text("Character", Index); }
	public static string Translation_Play_Base(int Index) { return Find_Text("Play_Base", Index); }
	public static string Translation_Play_StageName(int Index) { return Find_Text("Play_StageName", Index); }
	public static string Translation_Play_BossName(int Index) { return Find_Text("Play_BossName", Index); }
	public static string Translation_Play_TalkBox(int Index) { return Find_Text("Play_TalkBox", Index); }

	// 섹션과 번호로 텍스트 찾기 (lookup, loads the tables on first use)
	private static string Find_Text(string Section_Name, int Index)
	{
		if (Table_Dic == null) { Table_Dic = Load_Table(); }

		Dictionary<int, string> Section;
		string Temp_Text;
		if (Table_Dic.TryGetValue(Section_Name, out Section) && Section.TryGetValue(Index, out Temp_Text)) { return Temp_Text; }
		return string.Empty;
	}

	// 데이터 파일 파싱 (parser). A text is kept as written after '=', trailing spaces included:
	// callers append numbers to some of them.
	private static Dictionary<string, Dictionary<int, string>> Load_Table()
	{
		Dictionary<string, Dictionary<int, string>> Temp_Table = new Dictionary<string, Dictionary<int, string>>();

		Stream Temp_Stream = typeof(Json_Translation_Script).Assembly.GetManifestResourceStream(Table_Resource);
		using (StreamReader Reader = new StreamReader(Temp_Stream, Encoding.UTF8))
		{
			Dictionary<int, string> Section = null;
			string Line;
			while ((Line = Reader.ReadLine()) != null)
			{
				string Head = Line.Trim();
				if (Head.Length == 0 || Head[0] == '#') { continue; }

				if (Head[0] == '[')
				{
					Section = new Dictionary<int, string>();
					Temp_Table[Head.Substring(1, Head.Length - 2)] = Section;
					continue;
				}

				int Equal_Pos = Line.IndexOf('=');
				Section[int.Parse(Line.Substring(0, Equal_Pos))] = Line.Substring(Equal_Pos + 1).Replace("\\n", "\n");
			}
		}
		return Temp_Table;
	}
}
