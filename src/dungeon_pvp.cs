/*
 * Runs an automatic one-on-one fight between the player's soul hero and a selected opponent, both
 * drawn as Spine skeletons. Init must run first: it looks up the scene objects, clones two pools
 * of damage popups and caches the UI widgets that Open and the update methods use. Open copies the
 * hero's stats from DEF_Balancing_SoulMode and the opponent's from pop_select_dungeon_pvp's
 * statics, then resets HP bars and timers and dresses both skeletons. Each FixedUpdate both sides
 * attack about once a second, and damage lands 0.2 s later through coroutines. A win or lose popup
 * appears when one side's HP reaches zero, and OnClick_OK then updates the win streak and leaves.
 */
using UnityEngine;
using System.Collections;
using Spine;

public class dungeon_pvp : MonoBehaviour {
    /// <summary>
    /// Reused for the camera position in Open so no new vector is allocated there.
    /// </summary>
    private Vector3 m_TempVec = new Vector3();
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    /// <summary>
    /// Delay passed to effect_damage.StartMotion for popups over the opponent, which show the
    /// hero's hits; HERO_EFFECT_TERM is the delay for popups over the hero.
    /// </summary>
    float MONSTER_EFFECT_TERM = 0.3f;
    float HERO_EFFECT_TERM = 0.3f;

    /// <summary>
    /// Multiplier applied to every hit after the crit and defense step; Open resets it to 10, so an
    /// attack of 100 against defense 30 lands as 700.
    /// </summary>
    int m_Power = 10;
    /// <summary>
    /// Server time, in the same units as DEF.gServerTime, at which hell mode starts; Open sets it
    /// 11000 ahead and UpdatePowerUP counts down to it. A value of 0 or below hides the timer.
    /// </summary>
    long m_StartTime = -1;

    /// <summary>
    /// Combat stats copied in Open; the fight reads only these copies, never the source values.
    /// </summary>
    long m_nowHeroATT;
    long m_nowHeroCRT;
    long m_nowHeroDEF;
    long m_nowHeroCRTRate;

    long m_nowEnermyATT;
    long m_nowEnermyCRT;
    long m_nowEnermyDEF;
    long m_nowEnermyHP;
    long m_nowEnermyCRTRate;

    /// <summary>
    /// Current and starting HP; the max values are the denominators for the gauge fill amounts.
    /// </summary>
    long m_HeroHP;
    long m_HeroMaxHP;
    long m_EnermyHP;
    long m_EnermyMaxHP;
    GameObject m_CameraDefault;

    public void Open()
    {
        gameObject.SetActive(true);
        // Shared start flag: HeroAttack and EnermyAttack do nothing while it is false, and Close
        // clears it.
        dungeon_4.gStart = true;

        // 몬스터 애니메이션
        m_UIWait.gameObject.SetActive(false);

        m_EnermySpine.gameObject.SetActive(true);
        m_HeroSpine.gameObject.SetActive(true);

        m_POPWin.gameObject.SetActive(false);
        m_POPLose.gameObject.SetActive(false);

        // Animation
        m_EnermyAttackFrame = 0.0f;
        // Clearing both accumulators makes each side's first swing come only after a full second.
        m_AttackFrame = 0.0f;

        // 보상
        m_UIWin.text = GLOBAL.WIN_COUNT.Replace("[w]", (DEF.gPVPWin + 1).ToString());
        // Both reward labels show the streak this fight would reach, hence gPVPWin + 1; with a
        // streak of 2 they show win 3 and the reward count for 3.
        m_UICount.text = pop_pvp_reward.RewardCount(DEF.gPVPWin + 1).ToString();

        // Power UP -------
        m_StartTime = DEF.gServerTime + (10 * 1000 + 1000);
        // Power Setting
        m_Power = 10;
        // Show the countdown and hide the hell-mode label; UpdatePowerUP swaps them once
        // m_StartTime passes, and from then on defense no longer reduces normal hits.
        m_UITime.gameObject.SetActive(true);
        m_UIHellMode.gameObject.SetActive(false);

        // 내 캐릭터
        {
            // Max HP is pinned to the starting HP so the gauge reads 1.0 at full.
            m_nowHeroATT = DEF_Balancing_SoulMode.nowATT;
            m_nowHeroCRT = DEF_Balancing_SoulMode.nowCRT;
            m_nowHeroDEF = DEF_Balancing_SoulMode.nowDEF;
            m_nowHeroCRTRate = DEF_Balancing_SoulMode.nowCRTRate;
            m_HeroHP = DEF_Balancing_SoulMode.nowHP;
            m_HeroMaxHP = m_HeroHP;

            m_UIHeroGage.fillAmount = 1.0f;
            m_UIHeroHP.text = m_HeroHP.ToString();

            m_HeroSpine.state.SetAnimation(0, "wait", true);

            // SpineChange
            m_UIDebugHero.text = "ATT : " + m_nowHeroATT + "\nDEF : " + m_nowHeroDEF + "\nHP : " + m_HeroHP;
            // Hero equipment is applied with -1 set and grade and the second argument true, while
            // the opponent below uses false with the pieces chosen in pop_select_dungeon_pvp.
            pop_hero_soulweapon.ChangeSword(m_HeroSpine, true, -1, -1);
            pop_hero_soulweapon.ChangeArmor(m_HeroSpine, true, -1, -1);
            pop_hero_soulweapon.ChangeHelmet(m_HeroSpine, true, -1, -1);
            pop_hero_soulweapon.ChangeShield(m_HeroSpine, true, -1, -1);
            pop_hero_soulweapon.ChangeWing(m_HeroSpine, true, -1, -1);
        }

        // 몬스터
        {
            m_nowEnermyATT = pop_select_dungeon_pvp.gnowEnermyATT;
            m_nowEnermyCRT = pop_select_dungeon_pvp.gnowEnermyCRT;
            m_nowEnermyDEF = pop_select_dungeon_pvp.gnowEnermyDEF;
            m_nowEnermyHP = pop_select_dungeon_pvp.gnowEnermyHP;
            m_nowEnermyCRTRate = pop_select_dungeon_pvp.gnowEnermyCRTRate;

            m_EnermyHP = m_nowEnermyHP;
            m_EnermyMaxHP = m_nowEnermyHP;

            m_UIEnermyGage.fillAmount = 1.0f;
            m_UIEnermyHP.text = m_EnermyHP.ToString();

            m_EnermySpine.state.SetAnimation(0, "wait", true);

            // SpineChange
            m_UIDebugVs.text = "ATT : " + m_nowEnermyATT + "\nDEF : " + m_nowEnermyDEF + "\nHP : " + m_nowEnermyHP;
            pop_hero_soulweapon.ChangeSword(m_EnermySpine, false, pop_select_dungeon_pvp.gSwordSet, pop_select_dungeon_pvp.gSwordGrade);
            // For shield, helmet, armor and wing the extra flag is true only when both set and
            // grade are -1; the sword call passes no flag. The flag is reset before each piece so
            // one piece's value never carries into the next.
            bool tNoGradeMode = false;
            if (pop_select_dungeon_pvp.gShieldSet == -1 && pop_select_dungeon_pvp.gShieldGrade == -1) { tNoGradeMode = true; }
            pop_hero_soulweapon.ChangeShield(m_EnermySpine, false, pop_select_dungeon_pvp.gShieldSet, pop_select_dungeon_pvp.gShieldGrade, tNoGradeMode);
            tNoGradeMode = false;
            if (pop_select_dungeon_pvp.gHelmetSet == -1 && pop_select_dungeon_pvp.gHelmetGrade == -1) { tNoGradeMode = true; }
            pop_hero_soulweapon.ChangeHelmet(m_EnermySpine, false, pop_select_dungeon_pvp.gHelmetSet, pop_select_dungeon_pvp.gHelmetGrade, tNoGradeMode);
            tNoGradeMode = false;
            if (pop_select_dungeon_pvp.gArmorSet == -1 && pop_select_dungeon_pvp.gArmorGrade == -1) { tNoGradeMode = true; }
            pop_hero_soulweapon.ChangeArmor(m_EnermySpine, false, pop_select_dungeon_pvp.gArmorSet, pop_select_dungeon_pvp.gArmorGrade, tNoGradeMode);
            tNoGradeMode = false;
            if (pop_select_dungeon_pvp.gWingSet == -1 && pop_select_dungeon_pvp.gWingGrade == -1) { tNoGradeMode = true; }
            pop_hero_soulweapon.ChangeWing(m_EnermySpine, false, pop_select_dungeon_pvp.gWingSet, pop_select_dungeon_pvp.gWingGrade, tNoGradeMode);
        }
        // ---

        // 카메라
        m_TempVec.Set(-060.0f, 00.0f, 00.0f);
        // Places the camera at a fixed local x of -60.
        m_CameraDefault.transform.localPosition = m_TempVec;
    }

    public void Close()
    {
        // Hides the arena and both skeletons and clears dungeon_4.gStart, which halts both attack
        // loops even if neither side is dead.
        gameObject.SetActive(false);

        m_HeroSpine.gameObject.SetActive(false);
        m_EnermySpine.gameObject.SetActive(false);

        dungeon_4.gStart = false;
    }

    public void OnClick_OK()
    {
        // Runs as a coroutine so the result is applied after a short wait rather than inside the
        // click handler.
        StartCoroutine(SendResult());
    }

    private IEnumerator SendResult()
    {
        yield return new WaitForSeconds(.015f);

        // Any hero HP above zero counts as a win and extends the streak; otherwise the streak is
        // kept in pop_pvp_reward.gLastWin before the reset, so losing at streak 4 stores 4 and
        // sets gPVPWin to 0.
        if (m_HeroHP <= 0)
        {

            pop_pvp_reward.gLastWin = DEF.gPVPWin;
            DEF.gPVPWin = 0;
        
        }
        else { DEF.gPVPWin++; }

        // Leaves through the dungeon popup passed to Init.
        m_POPDungeon.OnClick_Out_Dungeon();

        yield return null;
    }

    pop_select_dungeon m_POPDungeon;
    /// <summary>
    /// Static, so this skeleton is shared by all instances and reachable from other classes through
    /// the type.
    /// </summary>
    public static Spine.Unity.SkeletonAnimation m_EnermySpine;
    Spine.Unity.SkeletonAnimation m_HeroSpine;

    /// <summary>
    /// Pools of 20 damage popups each: hits on the hero use m_EffectHeroDamage, hits on the
    /// opponent use m_EffectEnermyDamage.
    /// </summary>
    effect_damage[] m_EffectHeroDamage;
    effect_damage[] m_EffectEnermyDamage;

    UISprite m_UIHeroGage;
    UISprite m_UIEnermyGage;

    UILabel m_UIHeroHP;
    UILabel m_UIEnermyHP;

    UISprite m_UIWait;

    UILabel m_UITime;
    UILabel m_UIHellMode;

    UILabel m_UIDebugHero;
    UILabel m_UIDebugVs;

    GameObject m_POPWin;
    GameObject m_POPLose;

    UILabel m_WinInfo;
    UILabel m_UIWin;
    UILabel m_UICount;

    /// <summary>
    /// Must run before Open. Objects are found by fixed hierarchy names, so if any name is missing,
    /// the chained Find or GetComponent call throws a NullReferenceException.
    /// </summary>
    public void Init(pop_select_dungeon nPOPDungeon, page_field nPageField)
    {
        m_POPDungeon = nPOPDungeon;

        // 유니티 스파인 연결
        m_HeroSpine = GameObject.Find("UI Root").transform.Find("field").Find("hero_soul_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
        m_EnermySpine = GameObject.Find("UI Root").transform.Find("field").Find("hero_soul_spine_pvp").GetComponent<Spine.Unity.SkeletonAnimation>();
        m_CameraDefault = GameObject.Find("UI Root").transform.Find("Camera").Find("Camera").gameObject;

        // Clones the effect_damage template 20 times under the same parent at scale 1, numbers
        // each clone with Init(k), then hides the template so only the clones show.
        m_EffectHeroDamage = new effect_damage[20];
        effect_damage tOriginalHero = GameObject.Find("UI Root").transform.Find("field").Find("effect_damage").GetComponent<effect_damage>();
        for (int k = 0; k < m_EffectHeroDamage.Length; k++)
        {
            m_EffectHeroDamage[k] = Instantiate(tOriginalHero, tOriginalHero.transform.position, Quaternion.identity) as effect_damage;
            m_EffectHeroDamage[k].transform.parent = tOriginalHero.transform.parent;
            m_EffectHeroDamage[k].transform.localScale = new Vector3(1, 1, 1);
            m_EffectHeroDamage[k].gameObject.SetActive(true);
            m_EffectHeroDamage[k].Init(k);
        } tOriginalHero.gameObject.SetActive(false);

        m_EffectEnermyDamage = new effect_damage[20];
        // Same template as the hero pool; Transform.Find also returns inactive children, so this
        // lookup still succeeds after the template was hidden above.
        effect_damage tOriginEnermy = GameObject.Find("UI Root").transform.Find("field").Find("effect_damage").GetComponent<effect_damage>();
        for (int k = 0; k < m_EffectEnermyDamage.Length; k++)
        {
            m_EffectEnermyDamage[k] = Instantiate(tOriginEnermy, tOriginEnermy.transform.position, Quaternion.identity) as effect_damage;
            m_EffectEnermyDamage[k].transform.parent = tOriginEnermy.transform.parent;
            m_EffectEnermyDamage[k].transform.localScale = new Vector3(1, 1, 1);
            m_EffectEnermyDamage[k].gameObject.SetActive(true);
            m_EffectEnermyDamage[k].Init(k);
        } tOriginEnermy.gameObject.SetActive(false);

        // --------
        m_UIHeroGage = transform.Find("hero_gage").GetComponent<UISprite>();
        m_UIEnermyGage = transform.Find("enermy_gage").GetComponent<UISprite>();

        m_UIHeroHP = m_UIHeroGage.transform.Find("hp").GetComponent<UILabel>();
        m_UIEnermyHP = m_UIEnermyGage.transform.Find("hp").GetComponent<UILabel>();

        m_UIWait = transform.Find("wait").GetComponent<UISprite>();

        m_UIDebugHero = transform.Find("debug_hero").GetComponent<UILabel>();
        m_UIDebugVs = transform.Find("debug_vs").GetComponent<UILabel>();

        m_UITime = transform.Find("time").GetComponent<UILabel>();
        m_UIHellMode = transform.Find("hellmode").GetComponent<UILabel>();

        m_POPWin = transform.Find("win").gameObject;
        m_POPLose = transform.Find("lose").gameObject;

        m_WinInfo = m_POPWin.transform.Find("info").GetComponent<UILabel>();

        m_UIWin = transform.Find("reward").Find("win").GetComponent<UILabel>();
        m_UICount = transform.Find("reward").Find("count").GetComponent<UILabel>();
        // --------
    }

    /// <summary>
    /// Both sides advance in the same fixed step; inside FixedUpdate, Time.deltaTime reports the
    /// fixed timestep, so the one-second attack timers follow physics time.
    /// </summary>
    void FixedUpdate()
    {
        UpdateHero();
        UpdateMonster();
        UpdatePowerUP();
    }

    // HERO
    void UpdateHero()
    {
        // No new swings once either side is dead, though damage coroutines already started can
        // still land.
        if (m_HeroHP <= 0) { return; }
        if (m_EnermyHP <= 0) { return; }

        HeroAttack();
    }

    float m_AttackFrame = 0.0f;
    void HeroAttack()
    {
        if (dungeon_4.gStart == false) { return; }

        float tATTACK_MOTION = 1.0f;

        // Accumulates time and swings once it passes 1.0 s, then restarts from zero, dropping any
        // leftover.
        m_AttackFrame += Time.deltaTime;
        if (m_AttackFrame > tATTACK_MOTION)
        {
            m_AttackFrame = 0.0f;

            m_HeroSpine.state.SetAnimation(0, "attack", false);
            m_HeroSpine.state.TimeScale = 1.0f; // 애니메이션 중간에 액션출력이 안되더라....!!
            
            long tDamage = m_nowHeroATT;

            // Draws 0 to 99; a crit happens when the draw is below the crit rate, so a rate of 25
            // crits on 25 of the 100 values and a rate of 100 or more always crits.
            int tRandom = Random.Range(0, 10000) % (100);
            int type = 0;
            
            // Crit trace: ATT 100 and CRT 50 give 150, then 1500 after m_Power. A normal hit
            // subtracts defense, clamped at 0, except while the hell-mode label is active, when
            // raw ATT goes through.
            if (tRandom < m_nowHeroCRTRate)
            {
                tDamage += m_nowHeroCRT;
                
                // 치명타 방어력 무시 렛츠고
                type = 1;
            }
            else if (!(m_UIHellMode.gameObject.activeSelf))
            {
                // 치명타가 아니라면, 방어력만큼 감소
                tDamage -= m_nowEnermyDEF;

                if (tDamage < 0) { tDamage = 0; }
            }

            // POWER UP
            tDamage *= m_Power; 

            // 몬스터에게 출력(최종)
            for (int k = 0; k < m_EffectHeroDamage.Length; k++)
            {
                // The first popup slot whose StartMotion accepts the hit shows it and schedules
                // the damage; if none of the 20 accepts, the hit is neither shown nor applied.
                if (m_EffectEnermyDamage[k].StartMotion(effect_damage.SORT.HERO, MONSTER_EFFECT_TERM, tDamage, type))
                {
                    StartCoroutine(RefreshEnermyGage(tDamage));
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Applies the hit after 0.2 s so HP drops as the popup plays; the fill amount from EnermyHP
    /// can go below zero.
    /// </summary>
    IEnumerator RefreshEnermyGage(long tDamage)
    {
        yield return new WaitForSeconds(.2f);

        float tGage = EnermyHP(tDamage);
        m_UIEnermyGage.fillAmount = tGage; 

        // The win text uses gPVPWin + 1 because the streak is only incremented later, in
        // SendResult.
        if (m_EnermyHP <= 0)
        {
            m_EnermySpine.state.SetAnimation(0, "die", false);
            m_POPWin.gameObject.SetActive(true);

            // 승리한 전적
            m_WinInfo.text = GLOBAL.WIN_COUNT.Replace("[w]", (DEF.gPVPWin + 1).ToString());
        }

        yield return null;
    }


    // ENERMY
    void UpdateMonster()
    {
        if (m_EnermyHP <= 0) { return; }
        if (m_HeroHP <= 0) { return; }

        EnermyAttack();
    }

    float m_EnermyAttackFrame = 0.0f;
    void EnermyAttack()
    {
        if (dungeon_4.gStart == false) { return; }

        float tATTACK_MOTION = 1.0f;

        m_EnermyAttackFrame += Time.deltaTime;
        if (m_EnermyAttackFrame > tATTACK_MOTION)
        {
            m_EnermyAttackFrame = 0.0f;

            m_EnermySpine.state.SetAnimation(0, "attack", false);
            m_EnermySpine.state.TimeScale = 1.0f; // 애니메이션 중간에 액션출력이 안되더라....!!

            // Mirrors HeroAttack with the sides swapped: the opponent's ATT, CRT and crit rate
            // against the hero's DEF, under the same hell-mode and m_Power rules.
            long tDamage = m_nowEnermyATT;

            int tRandom = Random.Range(0, 10000) % (100);
            int type = 0;

            if (tRandom < m_nowEnermyCRTRate)
            {
                tDamage += m_nowEnermyCRT;

                // 치명타 방어력 무시 렛츠고
                type = 1;
            }
            else if (!(m_UIHellMode.gameObject.activeSelf))
            {
                // 치명타가 아니라면, 방어력만큼 감소
                tDamage -= m_nowHeroDEF;

                if (tDamage < 0) { tDamage = 0; }
            }

            // POWER UP
            tDamage *= m_Power;

            for (int k = 0; k < m_EffectHeroDamage.Length; k++)
            {
                // Hits on the hero use the hero pool and HERO_EFFECT_TERM; as with the hero's
                // attacks, a hit no slot accepts deals no damage.
                if (m_EffectHeroDamage[k].StartMotion(effect_damage.SORT.MONSTER, HERO_EFFECT_TERM, tDamage, type))
                {
                    StartCoroutine(RefreshHeroGage(tDamage));
                    break;
                }
            }
        }
    }

    IEnumerator RefreshHeroGage(long tDamage)
    {
        // Waits 0.2 s before applying the damage, then plays die and shows the lose popup once
        // hero HP is zero or below.
        yield return new WaitForSeconds(.2f);
        float tGage = HeroHP(tDamage);
        m_UIHeroGage.fillAmount = tGage;

        if (m_HeroHP <= 0)
        {
            m_HeroSpine.state.SetAnimation(0, "die", false);
            m_POPLose.gameObject.SetActive(true);
        }

        yield return null;
    }

    /// <summary>
    /// Subtracts the damage and returns HP over max HP for the gauge, e.g. 1000 max with 300 left
    /// gives 0.3. HP itself may go negative; only the label is clamped to 0.
    /// </summary>
    float HeroHP(long nDamage)
    {
        m_HeroHP -= nDamage;
        float t = (long)m_HeroHP;
        t /= m_HeroMaxHP;

        if (m_HeroHP < 0) { m_UIHeroHP.text = "0"; }
        else { m_UIHeroHP.text = m_HeroHP.ToString(); }
        return t;
    }

    float EnermyHP(long nDamage)
    {
        m_EnermyHP -= nDamage;
        float t = (long)m_EnermyHP;
        t /= m_EnermyMaxHP;

        if (m_EnermyHP < 0) { m_UIEnermyHP.text = "0"; }
        else { m_UIEnermyHP.text = m_EnermyHP.ToString(); }
        return t;
    }

    /// <summary>
    /// When any animation named starting with attack completes, returns the hero to a looping wait
    /// at half speed; skipped once either side is dead so the die animation is not replaced.
    /// </summary>
    void AnimationCompletedEventHandler(TrackEntry nEntry)
    {
        if (nEntry.Animation.Name.StartsWith("attack"))
        {
            if (m_HeroHP <= 0) { return; }
            if (m_EnermyHP <= 0) { return; }

            m_HeroSpine.state.SetAnimation(0, "wait", true);
            m_HeroSpine.state.TimeScale = 0.5f;   
        }
    }

    void UpdatePowerUP()
    {
        // 이미 결과창이 나오면, UPDATE 하지말자
        if (m_POPWin.gameObject.activeSelf || m_POPLose.gameObject.activeSelf) {  return; }

        if (m_StartTime > 0)
        {
            // Show
            if (m_UITime.gameObject.activeSelf == false) { m_UITime.gameObject.SetActive(true); }

            // Power Up
            long tNowTime = m_StartTime - DEF.gServerTime;
            // Once server time passes m_StartTime, the timer hides and the hell-mode label shows,
            // and both attack methods read that label's active state to drop the defense step.
            if (tNowTime < 0)
            {
                m_UITime.gameObject.SetActive(false);
                m_UIHellMode.gameObject.SetActive(true);
            }
            else
            {
                // The remaining difference is scaled by 0.001 and truncated before formatting, so
                // 10999 becomes 10.
                tNowTime = (long)(tNowTime * 0.001f) ;
                m_UITime.text = DEF.GetIngTimeFormat(tNowTime);
            }
        }
        else
        {
            // Hidden 
            if (m_UITime.gameObject.activeSelf == true) { m_UITime.gameObject.SetActive(false); }
        }
    }
}
