using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The boss stages KillBoss2_Play_Stage1..21 played from the host's start.
public class Stage_Tests {

	// A later run sent into stage n on a difficulty.
	static void Stage (int n, string level) {
		Play.Start_Hub ();
		PlayManager.Stage_Level = level;
		Application.LoadLevel ("KillBoss2_Play_Stage" + n);
		string o = Play.Type ("wait 0.1");
		GameObject c = GameObject.Find ("Boss_Colider");
		string kids = "";
		if (c != null) for (int i = 0; i < c.transform.childCount; i++) kids += c.transform.GetChild (i).name + ",";
		if (GameObject.Find ("Boss_Skill") == null) throw new System.Exception (string.Join("\n", Engine.Errors) + Engine.Scene_Name + " | " + string.Join(",", System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(Engine.Scene_Objects(), g => g.name.StartsWith("Boss") || g.name.StartsWith("Bridge")|| g.name.StartsWith("Smog")), g => g.name + (g.transform.parent==null?"":"<"+g.transform.parent.name) + (g.activeInHierarchy?"":"(off)"))) + " | " + kids + " | " + o.Substring (0, System.Math.Min (3000, o.Length)));
		Assert.Equal ("KillBoss2_Play_Stage" + n, Engine.Scene_Name);
	}

	static T Find<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }

	// Skill numbers each boss picks from (Random.Range(1, count + 1) in SkillImplement_Method).
	static readonly int[] Skill_Count = { 0, 3, 3, 3, 3, 3, 5, 4, 4, 7, 5, 4, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5 };

	// The boss keeps casting until every one of its skills has fired; the hero is kept standing meanwhile.
	[Theory]
	[InlineData (1)] [InlineData (2)] [InlineData (3)] [InlineData (4)] [InlineData (5)] [InlineData (6)] [InlineData (7)]
	[InlineData (8)] [InlineData (9)] [InlineData (10)] [InlineData (11)] [InlineData (12)] [InlineData (13)] [InlineData (14)]
	[InlineData (15)] [InlineData (16)] [InlineData (17)] [InlineData (18)] [InlineData (19)] [InlineData (20)] [InlineData (21)]
	public void Boss_Casts_Every_Skill (int n) {
		Random.Source = new System.Random (n);
		Stage (n, "Hard");
		Boss_SkillTable_Script skill = Find<Boss_SkillTable_Script> ("Boss_Skill");
		Player_Hpbar_Script hero = Find<Player_Hpbar_Script> ("Player_Colider");
		Assert.Equal ((_Boss)(n - 1), skill.Enum_Boss);
		HashSet<int> cast = new HashSet<int> ();
		for (float t = 0; t < 115 && cast.Count < Skill_Count[n]; t += Engine.Frame_Step) {
			Engine.Step ();
			if (skill.Skill_Random != 0) cast.Add (skill.Skill_Random);
			hero.Health_CurrentVal = (int)hero.Health_MaxVal;
		}
		Engine.Run (12);
		System.Console.WriteLine ("boss " + n + ": " + Time.timeSinceLevelLoad + " s, " + cast.Count + " skills, objects " + System.Linq.Enumerable.Count (Engine.Scene_Objects ()));
		Assert.Equal (Skill_Count[n], cast.Count);
		Assert.Empty (Engine.Errors);
	}
}
