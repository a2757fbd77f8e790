/*
 * Stores one boss skill's timing and weapon placement in the class's shared fields, first
 * lengthening the delay by stage difficulty.
 */
using UnityEngine;

public partial class Boss_SkillTable_Script : MonoBehaviour
{
    private void Skill_Keyin_Method(float Skill_Stay, float Skill_Attack, float Skill_Delay, float Skill_Rate, Vector3 Weapon_Distance, int Weapon_Roatation)
    {
        // Easy adds 3 and Normal adds 1.5 to the delay (2 on Normal becomes 3.5); Hard or any
        // other string keeps it unchanged.
        if (PlayManager.Stage_Level == "Easy")
        {
            Skill_Delay += 3;
        }
        else if (PlayManager.Stage_Level == "Normal")
        {
            Skill_Delay += 1.5f;
        }
        else if (PlayManager.Stage_Level == "Hard")
        {
        }
        // Each call overwrites all six fields.
        Skill_Stay_Val = Skill_Stay;
        Skill_Attack_Val = Skill_Attack;
        Skill_Delay_Val = Skill_Delay;
        Skill_Rate_Val = Skill_Rate;
        Weapon_Position = Weapon_Distance;
        Skill_EngleVal = Weapon_Roatation;
    }

}
