/*
 * Player projectile behaviour: each frame the object moves along its local up axis at Attack_Speed
 * and destroys itself outside a ±6.4 by ±3.6 box. It then raises the Ax_AddApply event, which any
 * added steering such as Ax_Guided can subscribe to. Trigger hits on enemies apply damage, combo
 * and effects, while hits on offset-tagged objects cancel them and use up Attack_Hp.
 */
using UnityEngine;

public class Player_AttackPrefab_Script : MonoBehaviour {
	public delegate void AxEvent();
    public event AxEvent Ax_AddApply;

	public _PlayerAttack_Type PlayerAttack_Type;
	private GameObject Target_Obj;
    public int Attack_Damage;
	public int Attack_Speed;
    public int Attack_Hp;
    public Vector3 Impact_Move;
    public GameObject Offset_Prefab;
    [HideInInspector]
	public bool Big_Text;

    private Transform Transform_This_Obj;
    [HideInInspector]
	public Transform Target_Trans;
	private float deadHeight_x = 6.4f;
	private float deadHeight_y = 3.6f;
    public GameObject[] BossHit_Prefab = new GameObject[3];
    private Vector3 Skill_MoveVector3 = new Vector3(0f, 1f, 0f);
	// Use this for initialization
	void Start () {
		Transform_This_Obj = gameObject.GetComponent<Transform>();
	}
	// Update is called once per frame
	void Update () {
		Transform_This_Obj.Translate(Vector3.up * Attack_Speed *Time.deltaTime);

		if(Transform_This_Obj.position.x > deadHeight_x ||
		Transform_This_Obj.position.x < - deadHeight_x ||
		Transform_This_Obj.position.y > deadHeight_y ||
		Transform_This_Obj.position.y < - deadHeight_y) {
		// Destroy takes effect at the end of the frame, so the event below still fires for this
		// frame.
		Destroy(gameObject);
		}
        if(Ax_AddApply != null) {
        Ax_AddApply();
        }
	}
    /// <summary>
    /// Vector3.Angle gives an unsigned 0–180° angle from up, so targets to the right are converted
    /// to 360 − angle. For example, a target straight to the right gives 90, then 270, and a z
    /// rotation of 270 points local up toward +x. Slerp with a fraction of 5 × deltaTime turns the
    /// projectile gradually. Target_Trans must be set before this is called.
    /// </summary>
    public void Ax_Guided()	{
        Vector3 Dir = (Target_Trans.position - Transform_This_Obj.position).normalized; //구하려는 방향
		float angle = Vector3.Angle(Skill_MoveVector3, Dir);
        if (Target_Trans.position.x > Transform_This_Obj.position.x) {
            angle = 360 - angle;
        }
        Quaternion Dir_Qua = Quaternion.identity;
        Dir_Qua.eulerAngles = new Vector3(0, 0, angle);
        Transform_This_Obj.rotation = Quaternion.Slerp(Transform_This_Obj.rotation, Dir_Qua, Time.deltaTime * 5f);
	}
    void OnTriggerEnter(Collider other)	{
		if(other.gameObject.CompareTag("Enemy_Tag")) {
		Target_Obj = other.gameObject;
        // A roll from 1 to 100 is compared with Understanding_Index. A roll at or below it keeps
        // full damage, and a higher roll scales the damage by Enemy_Defense and truncates it to an
        // int. For example, with index 30, a roll of 50 scales and a roll of 20 does not.
        int Random_Value = Random.Range(1, 101);
        int Hit_Damage = Attack_Damage;
        if (Player_Hpbar_Script.Understanding_Index < Random_Value) {
            Hit_Damage = (int)(Attack_Damage * Target_Obj.GetComponent<Enemy_Hpbar_Script>().Enemy_Defense);
        }
        Target_Obj.GetComponent<Enemy_Hpbar_Script>().Health_CurrentVal -= Hit_Damage;
        Target_Obj.GetComponent<Enemy_Hpbar_Script>().Damage_Text_Value = Hit_Damage.ToString("N0");
            if (!Big_Text) {
		    Target_Obj.GetComponent<Enemy_Hpbar_Script>().Effect_Text_Create("Damage");
            }
            else if(Big_Text) {
		    Target_Obj.GetComponent<Enemy_Hpbar_Script>().Effect_Text_Create("Big");
            PlayerPrefs.SetInt("KillBoss2_Fight_3", PlayerPrefs.GetInt("KillBoss2_Fight_3") + 1);
            }
            PlayEtc_Pot_Com_Ski_Script.Combo_Number++;
            int Random_ImpactNum = Random.Range(0, 3);
            if (Target_Obj.GetComponent<Enemy_Hpbar_Script>().Enemy_Sprite_Script == null) {
                Instantiate(BossHit_Prefab[Random_ImpactNum], Transform_This_Obj.position + Transform_This_Obj.localRotation * Impact_Move, Transform_This_Obj.rotation);
            }
            // Only Skill_No0 projectiles are destroyed on an enemy hit. Other types pass through
            // and can hit more enemies.
            if (PlayerAttack_Type == _PlayerAttack_Type.Skill_No0) {
            Destroy(gameObject);
            }
        }
        else if (other.gameObject.CompareTag("Enemy_Common_Offset")) {
            Target_Obj = other.gameObject;
            Instantiate(Offset_Prefab, Target_Obj.transform.position, Target_Obj.transform.rotation);
            Destroy(Target_Obj);
            // Each common offset object cancelled costs one Attack_Hp. At zero or below, the
            // projectile spawns its own offset effect and is destroyed.
            Attack_Hp -= 1;
            if(Attack_Hp <= 0) {
                Instantiate(Offset_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
            Destroy(gameObject);
            }
        }
        else if (other.gameObject.CompareTag("Enemy_Uncommon_Offset") && PlayerAttack_Type == _PlayerAttack_Type.Skill_No6) {
            Target_Obj = other.gameObject;
            Instantiate(Offset_Prefab, Target_Obj.transform.position, Target_Obj.transform.rotation);
            Destroy(Target_Obj);
        }
	}
}
