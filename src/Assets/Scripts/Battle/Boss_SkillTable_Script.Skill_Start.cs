/*
 * Plays a voice clip for the skill number held in Skill_Random, waits a given number of seconds,
 * then attaches the method for that skill to SkillBox according to which boss (Enum_Boss) and, for
 * some bosses, which unit kind (Enum_Unit) this is. Skill_Random is then cleared to 0 and
 * IEnum_AttackTime is started with Skill_Attack_Val, so the skill choice and the attack timing run
 * as one chained sequence of coroutines. Numbers with no matching branch add nothing to SkillBox
 * but still reset Skill_Random and start the attack coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Boss_SkillTable_Script : MonoBehaviour {
	/// <summary>
	/// Coroutine, so it must be run with StartCoroutine; Temp_Float is the delay in seconds between
	/// the voice line and the skill being attached. Example: with Skill_Random 3 on Boss_1,
	/// Boss_Voice_Sound[2] plays, then after Temp_Float seconds Boss1_Skill_3 is added to SkillBox.
	/// </summary>
	private IEnumerator IEnum_StayTime(float Temp_Float)
	{
		// Keeps the skill number seen at the start of the coroutine; only the voice selection
		// below reads this copy.
		Skill_Number_Copy = Skill_Random;
		// Skill number n plays Boss_Voice_Sound[n - 1]; numbers outside 1 to 9 play nothing.
		if(Skill_Number_Copy == 1) {
			// Each branch checks the array length before indexing, so an array with only two clips
			// gives voices for skills 1 and 2 and stays silent for higher numbers instead of
			// throwing. Null entries are skipped the same way.
			if(Boss_Voice_Sound.Length > 0 && Boss_Voice_Sound[0] != null)
				audio.PlayOneShot(Boss_Voice_Sound[0]);
		}
		else if(Skill_Number_Copy == 2) {
			if(Boss_Voice_Sound.Length > 1 && Boss_Voice_Sound[1] != null)
				audio.PlayOneShot(Boss_Voice_Sound[1]);
		}
		else if(Skill_Number_Copy == 3) {
			if(Boss_Voice_Sound.Length > 2 && Boss_Voice_Sound[2] != null)
				audio.PlayOneShot(Boss_Voice_Sound[2]);
		}
		else if(Skill_Number_Copy == 4) {
			if(Boss_Voice_Sound.Length > 3 && Boss_Voice_Sound[3] != null)
				audio.PlayOneShot(Boss_Voice_Sound[3]);
		}
		else if(Skill_Number_Copy == 5) {
			if(Boss_Voice_Sound.Length > 4 && Boss_Voice_Sound[4] != null)
				audio.PlayOneShot(Boss_Voice_Sound[4]);
		}
		else if(Skill_Number_Copy == 6) {
			if(Boss_Voice_Sound.Length > 5 && Boss_Voice_Sound[5] != null)
				audio.PlayOneShot(Boss_Voice_Sound[5]);
		}
		else if(Skill_Number_Copy == 7) {
			if(Boss_Voice_Sound.Length > 6 && Boss_Voice_Sound[6] != null)
				audio.PlayOneShot(Boss_Voice_Sound[6]);
		}
		else if(Skill_Number_Copy == 8) {
			if(Boss_Voice_Sound.Length > 7 && Boss_Voice_Sound[7] != null)
				audio.PlayOneShot(Boss_Voice_Sound[7]);
		}
		else if(Skill_Number_Copy == 9) {
			if(Boss_Voice_Sound.Length > 8 && Boss_Voice_Sound[8] != null)
				audio.PlayOneShot(Boss_Voice_Sound[8]);
		}

		// The skill is attached only after this delay. The branches below read Skill_Random again
		// at that point, not Skill_Number_Copy, so they use whatever value the field holds when
		// the wait ends.
		yield return new WaitForSeconds(Temp_Float);

		// Each boss maps skill numbers to its own methods, with some slots reusing shared
		// Base_Skill methods or another boss's skill; += adds the method to SkillBox rather than
		// replacing what is already there.
		if(Enum_Boss == _Boss.Boss_1) {
			if(Skill_Random == 1)
				SkillBox += Boss1_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Base_Skill_1;
			else if(Skill_Random == 3)
				SkillBox += Boss1_Skill_3;
		}
		else if(Enum_Boss == _Boss.Boss_2) {
			// For Boss_2 the table also depends on Enum_Unit: the boss itself has three skills,
			// while the monster unit has only skill 1.
			if(Enum_Unit == _Unit.Boss) {
				if(Skill_Random == 1)
					SkillBox += Boss2_Skill_1;
				else if(Skill_Random == 2)
					SkillBox += Boss2_Skill_2;
				else if(Skill_Random == 3)
					SkillBox += Boss2_Skill_3;
			}
			else if(Enum_Unit == _Unit.Monster) {
				// Monster units accept only skill number 1; any other number adds nothing.
				if(Skill_Random == 1)
					SkillBox += Base_Skill_1;
			}
		}
		else if(Enum_Boss == _Boss.Boss_3) {
			if(Skill_Random == 1)
				SkillBox += Base_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss3_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss3_Skill_3;
		}
		else if(Enum_Boss == _Boss.Boss_4) {
			if(Skill_Random == 1)
				SkillBox += Boss4_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss4_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Base_Skill_1;
		}
		else if(Enum_Boss == _Boss.Boss_5) {
			if(Skill_Random == 1)
				SkillBox += Boss5_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss5_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss5_Skill_3;
		}
		else if(Enum_Boss == _Boss.Boss_6) {
			if(Skill_Random == 1)
				SkillBox += Boss6_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss6_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss6_Skill_3;
			else if(Skill_Random == 4)
				SkillBox += Boss6_Skill_4;
			else if(Skill_Random == 5)
				SkillBox += Boss6_Skill_5;
		}
		else if(Enum_Boss == _Boss.Boss_7) {
			// Boss_7 maps numbers 1, 2 and 3 to the same Base_Skill_1, so only number 4 gives a
			// distinct skill.
			if(Skill_Random == 1)
				SkillBox += Base_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Base_Skill_1;
			else if(Skill_Random == 3)
				SkillBox += Base_Skill_1;
			else if(Skill_Random == 4)
				SkillBox += Boss7_Skill_4;
		}
		else if(Enum_Boss == _Boss.Boss_8) {
			if(Skill_Random == 1)
				SkillBox += Boss8_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss8_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss8_Skill_3;
			else if(Skill_Random == 4)
				SkillBox += Boss8_Skill_4;		
		}
		else if(Enum_Boss == _Boss.Boss_9) {
			// Boss_9 has seven slots and reuses most of Boss_6's skills, with its own methods only
			// at 3 and 6 and Base_Skill_2 at 7.
			if(Skill_Random == 1)
				SkillBox += Boss6_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss6_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss9_Skill_3;
			else if(Skill_Random == 4)
				SkillBox += Boss6_Skill_4;
			else if(Skill_Random == 5)
				SkillBox += Boss6_Skill_5;
			else if(Skill_Random == 6)
				SkillBox += Boss9_Skill_6;
			else if(Skill_Random == 7)
				SkillBox += Base_Skill_2;
		}
		else if(Enum_Boss == _Boss.Boss_10) {
			if(Skill_Random == 1)
				SkillBox += Boss10_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss10_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Base_Skill_1;
			else if(Skill_Random == 4)
				SkillBox += Boss10_Skill_4;
			else if(Skill_Random == 5)
				SkillBox += Base_Skill_1;
		}
		else if(Enum_Boss == _Boss.Boss_11) {
			if(Skill_Random == 1)
				SkillBox += Boss3_Skill_2;
			else if(Skill_Random == 2)
				SkillBox += Boss11_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss11_Skill_3;
			else if(Skill_Random == 4)
				SkillBox += Boss11_Skill_4;
		}
		else if(Enum_Boss == _Boss.Boss_12) {
			// Boss_12 splits by unit kind like Boss_2: five skills for the boss and only skill 1
			// for the monster unit.
			if(Enum_Unit == _Unit.Boss) {
				if(Skill_Random == 1)
					SkillBox += Boss12_Skill_1;
				else if(Skill_Random == 2)
					SkillBox += Boss5_Skill_2;
				else if(Skill_Random == 3)
					SkillBox += Boss12_Skill_3;
				else if(Skill_Random == 4)
					SkillBox += Boss12_Skill_4;
				else if(Skill_Random == 5)
					SkillBox += Boss12_Skill_5;
			}
			else if(Enum_Unit == _Unit.Monster) {
				if(Skill_Random == 1)
					SkillBox += Base_Skill_1;
			}
		}
		else if(Enum_Boss == _Boss.Boss_13) {
			if(Skill_Random == 1)
				SkillBox += Boss13_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss13_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss13_Skill_3;
			else if(Skill_Random == 4)
				SkillBox += Boss5_Skill_2;
			else if(Skill_Random == 5)
				SkillBox += Boss10_Skill_4;
		}
		else if(Enum_Boss == _Boss.Boss_14) {
			if(Skill_Random == 1)
				SkillBox += Boss5_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Base_Skill_1;
			else if(Skill_Random == 3)
				SkillBox += Boss14_Skill_3;
			else if(Skill_Random == 4)
				SkillBox += Boss5_Skill_2;
			else if(Skill_Random == 5)
				SkillBox += Boss14_Skill_5;
		}
		else if(Enum_Boss == _Boss.Boss_15) {
			if(Skill_Random == 1)
				SkillBox += Boss5_Skill_3;
			else if(Skill_Random == 2)
				SkillBox += Boss15_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss15_Skill_3;
			else if(Skill_Random == 4)
				SkillBox += Boss15_Skill_4;
			else if(Skill_Random == 5)
				SkillBox += Boss6_Skill_1;
		}
		else if(Enum_Boss == _Boss.Boss_16) {
			if(Skill_Random == 1)
				SkillBox += Boss16_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss16_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss5_Skill_2;
			else if(Skill_Random == 4)
				SkillBox += Boss16_Skill_4;
			else if(Skill_Random == 5)
				SkillBox += Boss16_Skill_5;
		}
		else if(Enum_Boss == _Boss.Boss_17) {
			if(Skill_Random == 1)
				SkillBox += Boss17_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss17_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Base_Skill_1;
			else if(Skill_Random == 4)
				SkillBox += Boss17_Skill_4;
			else if(Skill_Random == 5)
				SkillBox += Boss17_Skill_5;
		}
		else if(Enum_Boss == _Boss.Boss_18) {
			if(Skill_Random == 1)
				SkillBox += Boss18_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss18_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss18_Skill_3;
			else if(Skill_Random == 4)
				SkillBox += Boss18_Skill_4;
			else if(Skill_Random == 5)
				SkillBox += Boss18_Skill_5;
		}
		else if(Enum_Boss == _Boss.Boss_19) {
			// Boss_19 handles three unit kinds: the boss has five slots, while the monster and
			// Etc_Ene units each accept only number 1 with different methods.
			if(Enum_Unit == _Unit.Boss) {
				if(Skill_Random == 1)
					SkillBox += Boss19_Skill_1;
				else if(Skill_Random == 2)
					SkillBox += Boss19_Skill_2;
				else if(Skill_Random == 3)
					SkillBox += Base_Skill_1;
				else if(Skill_Random == 4)
					SkillBox += Base_Skill_1;
				else if(Skill_Random == 5)
					SkillBox += Boss5_Skill_1;
			}
			else if(Enum_Unit == _Unit.Monster) {
				if(Skill_Random == 1)
					SkillBox += Boss19_1_Skill_1;
			}
			else if(Enum_Unit == _Unit.Etc_Ene) {
				if(Skill_Random == 1)
					SkillBox += Base_Skill_1;
			}
		}
		else if(Enum_Boss == _Boss.Boss_20) {
			if(Skill_Random == 1)
				SkillBox += Base_Skill_1;
			else if(Skill_Random == 2)
				SkillBox += Boss20_Skill_2;
			else if(Skill_Random == 3)
				SkillBox += Boss20_Skill_3;
			else if(Skill_Random == 4)
				SkillBox += Boss20_Skill_4;
			else if(Skill_Random == 5)
				SkillBox += Boss20_Skill_5;
		}
		else if(Enum_Boss == _Boss.Boss_21) {
			// Boss_21's fifth boss slot borrows Boss1_Skill_1; the monster unit has a single slot
			// of its own.
			if(Enum_Unit == _Unit.Boss) {
				if(Skill_Random == 1)
					SkillBox += Boss21_Skill_1;
				else if(Skill_Random == 2)
					SkillBox += Boss21_Skill_2;
				else if(Skill_Random == 3)
					SkillBox += Boss21_Skill_3;
				else if(Skill_Random == 4)
					SkillBox += Boss21_Skill_4;
				else if(Skill_Random == 5)
					SkillBox += Boss1_Skill_1;
			}
			else if(Enum_Unit == _Unit.Monster) {
				if(Skill_Random == 1)
					SkillBox += Boss21_1_Skill_1;
			}
		}

		// Clears the skill number after it has been used, whether or not any branch matched.
		Skill_Random = 0;
		// Chains into the attack phase, passing Skill_Attack_Val as its argument, so each run of
		// this coroutine starts exactly one IEnum_AttackTime.
		StartCoroutine(IEnum_AttackTime(Skill_Attack_Val));

	}
}
