/*
 * Swaps an enemy's sprites through damage stages as its health falls, reading health from
 * Enemy_Hpbar_Script, which calls EneSprite_Change after each damage or healing text; it can also
 * spawn a hit effect near the enemy.
 */
using UnityEngine;

public class Enemy_Sprite_Script : MonoBehaviour {

    public SpriteRenderer[] Enemy_Sprite;
    public Sprite[] Sprite_Group;
    public float[] Health_Limit_Group;
    public Enemy_Hpbar_Script Enemy_Hpbar_Script;
    private int Sprite_num;

    public GameObject EtcHit_Prefab;
    public float EtcHit_Distance;
    private Vector3 EtcHit_Vector3;

    // Use this for initialization
    void Start () {
        Sprite_num = 0;
        Health_Limit_Group = new float[Sprite_Group.Length];
        for (int i = 0; i < Sprite_Group.Length; i++ )
        {
            // Splits max health into n+1 equal bands, highest first: a max of 100 with three
            // sprites gives 75, 50 and 25.
            Health_Limit_Group[i] = (Enemy_Hpbar_Script.Health_MaxVal * (Sprite_Group.Length - i)) / (Sprite_Group.Length + 1);
        }

	}
    
    public void EneSprite_Change()
    {
        if (EtcHit_Prefab != null)
        {
            // One random value sets both x and y, so the effect lands on a diagonal through the
            // enemy.
            float Hit_Offset = Random.Range(EtcHit_Distance * (-1), EtcHit_Distance + 0.1f);
            this.EtcHit_Vector3 = new Vector3(Hit_Offset, Hit_Offset, 0);
            Instantiate(EtcHit_Prefab, this.transform.position + (transform.localRotation * EtcHit_Vector3), this.transform.rotation);
        }

        if (Sprite_Group.Length != 0)
        {
            // Starts at the current stage and keeps going, so a big drop skips stages: health 40
            // from stage 0 passes 75 and 50 and shows Sprite_Group[1].
            for (int i = 0 + Sprite_num; i < Sprite_Group.Length; i++)
            {
                if (Enemy_Hpbar_Script.Health_CurrentVal < Health_Limit_Group[i])
                {
                    Sprite_num++;
                    for (int j = 0; j < Enemy_Sprite.Length; j++)
                    {
                        Enemy_Sprite[j].sprite = Sprite_Group[i];
                    }
                }
            }
        }
    }

}
