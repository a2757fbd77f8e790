using UnityEngine;

public partial class Boss_SkillTable_Script : MonoBehaviour
{
    /// <summary>
    /// Picks one skill for the current Enum_Boss, and for some bosses also by Enum_Unit. It passes
    /// that skill's values to Skill_Keyin_Method, picks the effect prefab, raises the animator bool
    /// and, for some skills only, stops movement. All of this happens at most once each time
    /// Skill_info goes from false to true.
    /// </summary>
    void SkillImplement_Method()
    {
        // Skill_info works as a latch. While it is false the table below runs once; once it is
        // true the whole call does nothing.
        if(!Skill_info) // 스킬에 대한 정보가 없으면 실행
        {
            #region 보스별 스킬 정보 테이블
            // 스킬에 대한 발동 유무는 바로 여기서 실행해준다.

            if (Enum_Boss == _Boss.Boss_1)      // 보스종류가 1 이면 
            {
                // UnityEngine.Random.Range with int arguments never returns the upper bound, so
                // Range(1, 4) gives 1, 2 or 3, each with a one in three chance. The upper bound
                // must stay one above the number of skill branches below, or the last skill can
                // never be picked.
                Skill_Random = UnityEngine.Random.Range(1, 4);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 3개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다. (스킬 사용 후 사용불가 시간을 임의로 잡으셔도 돼요.)
                    Skill_Keyin_Method(1.0f, 1.0f, 3.0f, 1.20f, new Vector3(0.0f - 0.54f, 0.0f - 0.75f, 0.0f), 0);

                    // The offset passed just above works out to (-0.54, -0.75, 0). The "0.0f -"
                    // and "0.0f +" form only adds each axis value to zero.
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    // The animator controller must have a bool parameter with exactly this name.
                    // Nothing in this method sets it back to false.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    // Boss_1 calls Move_UnAble only for skills 1 and 3, and skill 2 leaves
                    // movement as it was. Whether a skill stops movement is decided per branch, so
                    // a new branch needs its own call if it should.
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.5f, 0.5f, 1.0f, 0.20f, new Vector3(0.0f - 0.54f, 0.0f - 0.75f, 0.0f), 7);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 0.3f, 1.0f, 0.2f, new Vector3(0.0f - 0.54f, 0.0f - 0.75f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            // Each boss check is a separate if, not else-if. Enum_Boss holds a single value, so at
            // most one block runs. An Enum_Boss value with no block here picks no skill and only
            // reaches the coroutine below.
            if (Enum_Boss == _Boss.Boss_2)      // 보스종류가 2 이면 
            {
                // Boss_2 splits on Enum_Unit. A unit type other than Boss or Monster matches
                // neither branch, picks no skill and still sets Skill_info.
                if (Enum_Unit == _Unit.Boss) // 유닛종류가 Boss 이면 (Monster 와 같이 스킬 수가 다르기 때문에 분리한다.)
                {
                    // Range(1, 4) gives 1 to 3, one value for each of the three branches below.
                    Skill_Random = UnityEngine.Random.Range(1, 4);  // 스킬 선택 랜덤

                    // These are plain ifs, not else-if. Skill_Random is assigned once before them,
                    // so exactly one of the three still runs.
                    if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다. (스킬 사용 후 사용불가 시간을 임의로 잡으셔도 돼요.)
                        Skill_Keyin_Method(2.5f, 2.8f, 2.0f, 1.3f, new Vector3(0.0f + 0.5f, 0.0f, 0.0f), -10);

                        // The offset passed just above is (0.5, 0, 0), and it is the only one in
                        // this Boss_2 table with a last argument of -10 for a three-skill boss.
                        Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    if (Skill_Random == 2)  // 스킬 랜덤값이 2 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.6f, 3.2f, 3.0f, 1.5f, new Vector3(0.0f, 0.0f + 0.2f, 0.0f), 180);

                        Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    }
                    if (Skill_Random == 3)  // 스킬 랜덤값이 3 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(2.4f, 5.0f, 1.0f, 1.0f, new Vector3(0.0f + 0.33f, 0.0f - 0.18f, 0.0f - 0.05f), 80);

                        Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                }
                else if (Enum_Unit == _Unit.Monster) // 유닛종류가 Monster 이면 (Boss 와 같이 스킬 수가 다르기 때문에 분리한다.)
                {
                    // Skill_Random is fixed at 1, so the check below always passes and the single
                    // Monster skill always runs.
                    Skill_Random = 1;   // 스킬 1개만 사용하기 때문에 랜덤값을 1로 고정한다.

                    if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다. (스킬 사용 후 사용불가 시간을 임의로 잡으셔도 돼요.)
                        Skill_Keyin_Method(1.48f, 1.0f, 5.0f, 1.20f, new Vector3(0.0f + 0.32f, 0.0f - 0.2f, 0.0f), -10);

                        // The Monster variant reads index 0 just like the Boss variant's first
                        // skill. Both share one Skill_Prefab array on this object, so index 0 must
                        // suit whichever unit type this object is.
                        Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    }
                }
            }
            if (Enum_Boss == _Boss.Boss_3)      // 보스종류가 3 이면 
            {
                // Range(1, 4) gives 1, 2 or 3.
                Skill_Random = UnityEngine.Random.Range(1, 4);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 3개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.417f, 3.2f, 2.0f, 0.5f, new Vector3(0.0f - 0.42f, 0.0f - 0.67f, 0.0f), 7);

                    // Boss_3's offset above is (-0.42, -0.67, 0), shared by skills 1 and 2. Skill
                    // 3 uses (-0.57, -0.65, 0).
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.9f, 1.0f, 2.0f, 1.20f, new Vector3(0.0f - 0.42f, 0.0f - 0.67f, 0.0f), -30);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.2f, 1.0f, 2.0f, 1.20f, new Vector3(0.0f - 0.57f, 0.0f - 0.65f, 0.0f), -30);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            if (Enum_Boss == _Boss.Boss_4)      // 보스종류가 4 이면 
            {
                // Range(1, 4) gives 1, 2 or 3, but the prefab indices below are 0, 1 and 3, not 0,
                // 1 and 2.
                Skill_Random = UnityEngine.Random.Range(1, 4);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 3개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 10.0f, 3.0f, 0.15f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.6f, 1.0f, 3.0f, 1.20f, new Vector3(0.0f - 0.285f, 0.0f, 0.0f - 0.1f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.2f, 3.2f, 2.0f, 0.35f, new Vector3(0.0f, 0.0f + 1.0f, 0.0f - 0.1f), 180);

                    // Boss_4 skips index 2 here, so Skill_Prefab must hold at least four entries
                    // for this boss even though it has only three skills.
                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            if (Enum_Boss == _Boss.Boss_5)      // 보스종류가 5 이면 
            {
                // Range(1, 4) gives 1, 2 or 3, and the prefab indices below are 0, 1 and 2 in
                // order.
                Skill_Random = UnityEngine.Random.Range(1, 4);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 3개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.25f, 1.0f, 1.0f, 0.15f, new Vector3(0.0f - 0.22f, 0.0f - 1.26f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.8f, 5.0f, 1.5f, 0.5f, new Vector3(0.0f, 0.0f, 0.0f + 0.1f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.1f, 3.0f, 3.0f, 0.05f, new Vector3(0.0f, 0.0f - 0.43f, 0.0f - 0.2f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            if (Enum_Boss == _Boss.Boss_6)      // 보스종류가 6 이면 
            {
                // Range(1, 6) gives 1 to 5, each with a one in five chance.
                Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 5개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.08f, 1.9f, 2.0f, 1.0f, new Vector3(0.0f, 0.0f - 0.7f, 0.0f - 0.1f), 0);

                    // Boss_6 reads prefab indices 0, 5, 6 and 7 only. Skill_Prefab must therefore
                    // hold at least eight entries for this boss, while entries 1 to 4 are not read
                    // by Boss_6 here.
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.50f, 8.5f, 2.0f, 10.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.5f, 9.0f, 2.0f, 10.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    // Index 5, not 2, even though this is the third skill. The index does not
                    // follow the skill number for this boss.
                    Skill_Prefab_Copy = Skill_Prefab[5];    // 이 스킬이 발동되면 프리팹 배열 5번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.0f, 8.0f, 3.0f, 9.0f, new Vector3(0.0f, 0.0f - 0.84f, 0.0f + 0.1f), 0);

                    // The first argument to Skill_Keyin_Method for this skill is 0.0f; Boss_20
                    // skill 1 also passes 0.0f there.
                    Skill_Prefab_Copy = Skill_Prefab[6];    // 이 스킬이 발동되면 프리팹 배열 6번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.8f, 4.0f, 2.0f, 4.2f, new Vector3(0.0f, 0.0f - 1.2f, 0.0f), 0);

                    // The highest index Boss_6 reads is 7, which is where the eight-entry minimum
                    // comes from.
                    Skill_Prefab_Copy = Skill_Prefab[7];    // 이 스킬이 발동되면 프리팹 배열 7번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                }
            }
            if (Enum_Boss == _Boss.Boss_7)      // 보스종류가 7 이면 
            {
                // Range(1, 5) gives 1 to 4, one value for each of the four branches below.
                Skill_Random = UnityEngine.Random.Range(1, 5);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 4개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.25f, 1.0f, 2.0f, 1.20f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 4.0f, 5.0f, 0.5f, new Vector3(0.0f, 0.0f + 0.6f, 0.0f), 180);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(2.2f, 1.0f, 2.0f, 1.20f, new Vector3(0.0f, 0.0f - 0.6f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.68f, 2.4f, 3.0f, 0.83f, new Vector3(0.0f, 0.0f - 0.9f, 0.0f), 0);

                    // Boss_7 reads indices 0 to 3 in order, so four entries are enough for this
                    // boss.
                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            if (Enum_Boss == _Boss.Boss_8)      // 보스종류가 8 이면 
            {
                // Range(1, 5) gives 1 to 4.
                Skill_Random = UnityEngine.Random.Range(1, 5);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 4개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.83f, 8.0f, 2.0f, 9.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.83f, 4.0f, 2.0f, 1.50f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    // Boss_8 reads indices 1, 2 and 3 here, so Skill_Prefab needs at least four
                    // entries.
                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.25f, 4.5f, 2.0f, 0.1f, new Vector3(0.0f - 0.5f, 0.0f + 0.25f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.17f, 4.1f, 3.5f, 1.3f, new Vector3(0.0f, 0.0f, 0.0f + 0.1f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                }
            }
            if (Enum_Boss == _Boss.Boss_9)      // 보스종류가 9 이면 
            {
                // Range(1, 8) gives 1 to 7, so each of the seven skills below has a one in seven
                // chance. The bound must move together with the number of branches.
                Skill_Random = UnityEngine.Random.Range(1, 8);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 7개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.08f, 1.9f, 2.0f, 1.0f, new Vector3(0.0f, 0.0f - 0.7f, 0.0f - 0.1f), 0);

                    // Skills 1 to 5 of Boss_9 pass the same Skill_Keyin_Method values, prefab
                    // indices and animator bools as skills 1 to 5 of Boss_6. A change to one table
                    // is not carried over to the other.
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.50f, 8.5f, 2.0f, 10.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.5f, 9.0f, 2.0f, 10.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    // As with Boss_6, this third skill reads index 5.
                    Skill_Prefab_Copy = Skill_Prefab[5];    // 이 스킬이 발동되면 프리팹 배열 5번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.0f, 8.0f, 3.0f, 9.0f, new Vector3(0.0f, 0.0f - 0.84f, 0.0f + 0.1f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[6];    // 이 스킬이 발동되면 프리팹 배열 6번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.8f, 4.0f, 2.0f, 4.2f, new Vector3(0.0f, 0.0f - 1.2f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[7];    // 이 스킬이 발동되면 프리팹 배열 7번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 6) // 스킬 랜덤값이 6 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.63f, 1.0f, 5.0f, 1.2f, new Vector3(0.0f, 0.0f - 1.5f, 0.0f - 0.1f), 0);

                    // Boss_9 goes on to indices 9 and 10 and skips 8. Skill_Prefab must hold at
                    // least eleven entries for this boss.
                    Skill_Prefab_Copy = Skill_Prefab[9];    // 이 스킬이 발동되면 프리팹 배열 9번째 프리팹을 가져온다.
                    // Boss_9 is the only boss here that raises Boss_Skill_6 and Boss_Skill_7, so
                    // only its animator controller needs those two parameters.
                    Boss_Ani.SetBool("Boss_Skill_6", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 7) // 스킬 랜덤값이 7 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.35f, 1.0f, 2.0f, 1.2f, new Vector3(0.0f, 0.0f, 0.0f - 0.3f), 0);

                    // Index 10 is the highest prefab index read anywhere in this method.
                    Skill_Prefab_Copy = Skill_Prefab[10];    // 이 스킬이 발동되면 프리팹 배열 10번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_7", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            if (Enum_Boss == _Boss.Boss_10)      // 보스종류가 10 이면 
            {
                // Range(1, 6) gives 1 to 5.
                Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 5개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 0.5f, 1.0f, 1.0f, new Vector3(0.0f, 0.0f - 0.7f, 0.0f), 0);

                    // Boss_10 reads indices 0 to 4 in order, so five entries are enough.
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.5f, 2.0f, 2.0f, 0.2f, new Vector3(0.0f, 0.0f - 0.8f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.67f, 0.5f, 2.0f, 0.2f, new Vector3(0.0f - 0.47f, 0.0f - 0.76f, 0.0f), 7);

                    // The offset above is (-0.47, -0.76, 0).
                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.64f, 1.7f, 2.0f, 0.6f, new Vector3(0.0f - 0.45f, 0.0f - 1.1f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.05f, 1.0f, 2.0f, 1.2f, new Vector3(0.0f, 0.0f - 1.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            if (Enum_Boss == _Boss.Boss_11)      // 보스종류가 11 이면 
            {
                // Range(1, 5) gives 1 to 4, one value for each of the four branches below.
                Skill_Random = UnityEngine.Random.Range(1, 5);  // 스킬 선택 랜덤

                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.08f, 1.0f, 3.0f, 1.20f, new Vector3(0.0f - 1.3f, 0.0f - 0.1f, 0.0f), -30);

                    // The offset above is (-1.3, -0.1, 0), the largest sideways shift in Boss_11's
                    // table.
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(3.86f, 1.0f, 2.0f, 1.20f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.25f, 3.0f, 1.0f, 3.2f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 5.2f, 2.0f, 1.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    // Boss_11 reads indices 0 to 3 in order, so four entries are enough.
                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                }
            }
            if (Enum_Boss == _Boss.Boss_12)      // 보스종류가 12 이면 
            {
                // Boss_12 splits on Enum_Unit, like Boss_2. A unit type other than Boss or Monster
                // picks no skill.
                if (Enum_Unit == _Unit.Boss) // 유닛종류가 Boss 이면 (Monster 와 같이 스킬 수가 다르기 때문에 분리한다.)
                {
                    // Range(1, 6) gives 1 to 5.
                    Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                    if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.0f, 3.2f, 1.0f, 3.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                        // The Boss variant of Boss_12 reads indices 0, 2, 3, 5 and 6, skipping 1
                        // and 4. Skill_Prefab needs at least seven entries for it.
                        Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    }
                    else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.0f, 2.5f, 2.0f, 3.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                        // Index 2, not 1, for the second skill.
                        Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.0f, 6.0f, 2.0f, 6.2f, new Vector3(0.0f, 0.0f, 0.0f - 0.1f), 0);

                        Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    }
                    else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(0.30f, 8.0f, 2.0f, 0.1f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                        // Index 5 for the fourth skill, so the index does not follow the skill
                        // number for this boss.
                        Skill_Prefab_Copy = Skill_Prefab[5];    // 이 스킬이 발동되면 프리팹 배열 5번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.0f, 1.0f, 2.0f, 1.20f, new Vector3(0.0f - 0.4f, 0.0f, 0.0f), 0);

                        // Index 6 is the highest this variant reads. The offset above is (-0.4, 0,
                        // 0).
                        Skill_Prefab_Copy = Skill_Prefab[6];    // 이 스킬이 발동되면 프리팹 배열 6번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                } // 유닛종류 Boss End
                else if (Enum_Unit == _Unit.Monster) // 유닛종류가 Monster 이면 (Boss 와 같이 스킬 수가 다르기 때문에 분리한다.)
                {
                    // Skill_Random is fixed at 1, so the check below always passes.
                    Skill_Random = 1;   // 스킬 1개만 사용하기 때문에 랜덤값을 1로 고정한다.

                    if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다. (스킬 사용 후 사용불가 시간을 임의로 잡으셔도 돼요.)
                        Skill_Keyin_Method(0.667f, 1.0f, 1.0f, 1.20f, new Vector3(0.0f + 0.15f, 0.0f - 0.25f, 0.0f), 0);

                        // The Monster variant only needs index 0.
                        Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    }
                } // 유닛종류 Monster End
            }
            if (Enum_Boss == _Boss.Boss_13)      // 보스종류가 13 이면 
            {
                // Range(1, 6) gives 1 to 5.
                Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 5개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.7f, 5.3f, 2.0f, 0.03f, new Vector3(0.0f, 0.0f + 0.5f, 0.0f), 0);

                    // Boss_13 reads indices 0 to 4 in order, so five entries are enough. The
                    // offset above is (0, 0.5, 0).
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.5f, 3.4f, 2.0f, 0.30f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.5f, 5.0f, 3.0f, 5.2f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.75f, 1.0f, 2.0f, 1.20f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.67f, 2.5f, 2.0f, 1.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                }
            }
            if (Enum_Boss == _Boss.Boss_14)      // 보스종류가 14 이면 
            {
                // Range(1, 6) gives 1 to 5.
                Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 5개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.367f, 1.0f, 2.0f, 0.15f, new Vector3(0.0f, 0.0f - 0.25f, 0.0f), 0);

                    // Boss_14 reads indices 0 to 4 in order. Skills 1 and 2 share the offset (0,
                    // -0.25, 0).
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.07f, 1.0f, 1.0f, 1.20f, new Vector3(0.0f, 0.0f - 0.25f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.1f, 8.0f, 2.0f, 8.2f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 3.0f, 3.0f, 0.5f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.5f, 2.2f, 2.0f, 0.5f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                }
            }
            if (Enum_Boss == _Boss.Boss_15)      // 보스종류가 15 이면 
            {
                // Range(1, 6) gives 1 to 5.
                Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 5개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 2.0f, 2.0f, 0.05f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    // Boss_15 reads indices 0, 1, 2, 4 and 5, skipping 3. Skill_Prefab needs at
                    // least six entries for this boss.
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 2.0f, 3.0f, 2.10f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 5.1f, 4.0f, 1.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.42f, 1.0f, 5.0f, 0.68f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    // Index 4 for the fourth skill; index 3 is not read by Boss_15.
                    Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.63f, 5.0f, 2.0f, 0.5f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[5];    // 이 스킬이 발동되면 프리팹 배열 5번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            if (Enum_Boss == _Boss.Boss_16)      // 보스종류가 16 이면 
            {
                // Range(1, 6) gives 1 to 5, one value for each of the five branches below.
                Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 5.0f, 2.0f, 0.3f, new Vector3(0.0f, 0.0f, 0.0f - 0.1f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.583f, 1.0f, 1.5f, 1.1f, new Vector3(0.0f - 0.85f, 0.0f - 0.85f, 0.0f), 0);

                    // The offset above is (-0.85, -0.85, 0).
                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.8f, 7.5f, 3.5f, 0.8f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.87f, 1.5f, 3.0f, 1.5f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 2.1f, 4.0f, 1.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            if (Enum_Boss == _Boss.Boss_17)      // 보스종류가 17 이면 
            {
                // Range(1, 6) gives 1 to 5.
                Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 5개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.6f, 5.0f, 2.0f, 5.1f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    // Boss_17 reads indices 0 to 4 in order.
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 4.0f, 2.0f, 0.3f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.633f, 5.0f, 1.5f, 2.0f, new Vector3(0.0f, 0.0f, 0.0f - 0.1f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.87f, 2.2f, 2.0f, 1.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.5f, 4.0f, 2.0f, 5.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
            }
            if (Enum_Boss == _Boss.Boss_18)      // 보스종류가 18 이면 
            {
                // Range(1, 6) gives 1 to 5.
                Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 5개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 5.0f, 2.0f, 1.5f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(2.833f, 2.0f, 1.0f, 2.1f, new Vector3(0.0f, 0.0f - 0.5f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.2f, 5.0f, 0.5f, 5.10f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.42f, 8.0f, 2.0f, 0.12f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.63f, 20.0f, 2.0f, 20.1f, new Vector3(0.0f + 5.0f, 0.0f + 4.8f, 0.0f - 0.2f), 0);

                    // The offset above is (5.0, 4.8, -0.2), well outside the small offsets the
                    // other skills use.
                    Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                }
            }
            // Boss_19 has three unit variants: Boss with five skills, and Monster and Etc_Ene with
            // one skill each. Any other unit type picks no skill.
            if (Enum_Boss == _Boss.Boss_19)      // 보스종류가 19 이면 
            {
                if (Enum_Unit == _Unit.Boss) // 유닛종류가 Boss 이면 (Monster 와 같이 스킬 수가 다르기 때문에 분리한다.)
                {
                    // Range(1, 6) gives 1 to 5.
                    Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                    if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.0f, 4.1f, 2.0f, 1.5f, new Vector3(0.0f, 0.0f - 0.8f, 0.0f - 0.1f), 0);

                        // The Boss variant of Boss_19 reads indices 0 to 4 in order.
                        Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(2.267f, 3.0f, 4.0f, 1.4f, new Vector3(0.0f - 0.37f, 0.0f - 0.16f, 0.0f - 0.1f), 0);

                        // The offset above is (-0.37, -0.16, -0.1).
                        Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.75f, 3.0f, 3.0f, 3.10f, new Vector3(0.0f - 0.5f, 0.0f, 0.0f - 0.1f), 0);

                        Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.5f, 2.1f, 2.0f, 1.0f, new Vector3(0.0f, 0.0f, 0.0f - 0.1f), 0);

                        Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.05f, 7.0f, 2.0f, 0.21f, new Vector3(0.0f, 0.0f - 0.8f, 0.0f - 0.1f), 0);

                        Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                } // Boss End
                else if (Enum_Unit == _Unit.Monster) // 유닛종류가 Monster 이면 (Boss 와 같이 스킬 수가 다르기 때문에 분리한다.)
                {
                    // Skill_Random is fixed at 1, so the check below always passes.
                    Skill_Random = 1;   // 스킬 1개만 사용하기 때문에 랜덤값을 1로 고정한다.

                    if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다. (스킬 사용 후 사용불가 시간을 임의로 잡으셔도 돼요.)
                        Skill_Keyin_Method(2.0f, 1.0f, 3.5f, 1.10f, new Vector3(0.0f, 0.0f, 0.0f), 0);
                    }
                } // Monster End
                else if (Enum_Unit == _Unit.Etc_Ene) // 유닛종류가 Etc_Ene 이면 (Boss 와 같이 스킬 수가 다르기 때문에 분리한다.)
                {
                    // Skill_Random is fixed at 1 here too, so Etc_Ene always uses this single
                    // skill.
                    Skill_Random = 1;   // 스킬 1개만 사용하기 때문에 랜덤값을 1로 고정한다.

                    if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다. (스킬 사용 후 사용불가 시간을 임의로 잡으셔도 돼요.)
                        Skill_Keyin_Method(0.5f, 1.0f, 3.0f, 1.10f, new Vector3(0.0f, 0.0f - 0.5f, 0.0f - 0.1f), 0);

                        // Etc_Ene reads index 0 and raises Boss_Skill_1, the same as the first
                        // Boss skill. The object's own Skill_Prefab array decides which prefab
                        // that is.
                        Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                    }
                } // Etc_Ene End
            }
            if (Enum_Boss == _Boss.Boss_20)      // 보스종류가 20 이면 
            {
                // Range(1, 6) gives 1 to 5.
                Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                // 보스별로 스킬수가 정해져있지만, 코딩의 간결성을 위해 일단 5개로 한다. (함수에 매개변수로도 확인해줘요.)
                if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.0f, 0.51f, 0.2f, 0.1f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    // Boss_20 reads indices 0, 1, 2, 4 and 6, skipping 3 and 5. Skill_Prefab needs
                    // at least seven entries for this boss.
                    Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(0.75f, 2.1f, 1.0f, 1.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                }
                else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.7f, 5.0f, 2.0f, 0.15f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    Skill_Prefab_Copy = Skill_Prefab[2];    // 이 스킬이 발동되면 프리팹 배열 2번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.5f, 2.0f, 2.0f, 2.17f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                    // Index 4 for the fourth skill.
                    Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                    Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                }
                else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                {
                    // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                    Skill_Keyin_Method(1.0f, 10.0f, 2.0f, 10.10f, new Vector3(0.0f, 0.0f - 0.5f, 0.0f + 0.05f), 45);

                    // Index 6 for the fifth skill. The offset above is (0, -0.5, 0.05), and the
                    // last argument is 45.
                    Skill_Prefab_Copy = Skill_Prefab[6];    // 이 스킬이 발동되면 프리팹 배열 6번째 프리팹을 가져온다.
                    Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                }
            }
            if (Enum_Boss == _Boss.Boss_21)      // 보스종류가 21 이면 
            {
                // Boss_21 splits on Enum_Unit. A unit type other than Boss or Monster picks no
                // skill.
                if (Enum_Unit == _Unit.Boss) // 유닛종류가 Boss 이면 (Monster 와 같이 스킬 수가 다르기 때문에 분리한다.)
                {
                    // Range(1, 6) gives 1 to 5.
                    Skill_Random = UnityEngine.Random.Range(1, 6);  // 스킬 선택 랜덤

                    if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.167f, 5.9f, 2.0f, 1.0f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                        // The Boss variant of Boss_21 reads indices 0, 1, 3, 4 and 5, skipping 2.
                        // Skill_Prefab needs at least six entries for it.
                        Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_1", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 2) // 스킬 랜덤값이 2 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.0f, 11.0f, 2.0f, 11.10f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                        Skill_Prefab_Copy = Skill_Prefab[1];    // 이 스킬이 발동되면 프리팹 배열 1번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_2", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 3) // 스킬 랜덤값이 3 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.2f, 6.0f, 2.0f, 6.10f, new Vector3(0.0f - 1.0f, 0.0f + 0.5f, 0.0f - 0.2f), 0);

                        // Index 3 for the third skill. The offset above is (-1.0, 0.5, -0.2).
                        Skill_Prefab_Copy = Skill_Prefab[3];    // 이 스킬이 발동되면 프리팹 배열 3번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_3", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 4) // 스킬 랜덤값이 4 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.0f, 5.0f, 2.0f, 0.6f, new Vector3(0.0f, 0.0f, 0.0f), 0);

                        Skill_Prefab_Copy = Skill_Prefab[4];    // 이 스킬이 발동되면 프리팹 배열 4번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_4", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                    else if (Skill_Random == 5) // 스킬 랜덤값이 5 이면 
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다.
                        Skill_Keyin_Method(1.167f, 5.0f, 2.0f, 2.0f, new Vector3(0.0f, 0.0f - 0.5f, 0.0f - 0.1f), 0);

                        Skill_Prefab_Copy = Skill_Prefab[5];    // 이 스킬이 발동되면 프리팹 배열 5번째 프리팹을 가져온다.
                        Boss_Ani.SetBool("Boss_Skill_5", true); // 스킬에 대한 애니메이션 실행
                        Move_UnAble();  // 스킬 발동 중 이동 불가 함수
                    }
                } // Boss End
                else if (Enum_Unit == _Unit.Monster) // 유닛종류가 Monster 이면 (Boss 와 같이 스킬 수가 다르기 때문에 분리한다.)
                {
                    // Skill_Random is fixed at 1, so the check below always passes.
                    Skill_Random = 1;   // 스킬 1개만 사용하기 때문에 랜덤값을 1로 고정한다.

                    if (Skill_Random == 1)  // 스킬 랜덤값이 1 이면
                    {
                        // 위에서 입력한 매개변수를 이곳에 키입력해준다. (스킬 사용 후 사용불가 시간을 임의로 잡으셔도 돼요.)
                        Skill_Keyin_Method(0.5f, 1.0f, 1.0f, 1.10f, new Vector3(0.0f, 0.0f, 0.0f), 180);

                        // The Monster variant of Boss_21 reads only index 0, and its last argument
                        // above is 180.
                        Skill_Prefab_Copy = Skill_Prefab[0];    // 이 스킬이 발동되면 프리팹 배열 0번째 프리팹을 가져온다.
                    }
                } // Monster End
            }

            #endregion

            // This runs after the whole table even when no boss or unit branch matched. In that
            // case the wait uses whatever Skill_Stay_Val already held, since this method never
            // assigns it.
            StartCoroutine(IEnum_StayTime(Skill_Stay_Val));   // 잠깐 멈추는 시간
            // This is set only after the coroutine has been started. While it stays true, every
            // later call skips the whole table, so a new skill is picked only after something else
            // sets Skill_info back to false.
            Skill_info = true;  // 보유하고 있는 스킬에 대한 정보를 바꿔준다.
        }
        
    }

}
