/*
 * Previews how much emble the player would earn by resetting at the current stage, offers four
 * reset modes, and applies the chosen reset to the global DEF state. Open computes the preview
 * into m_TotalEmble and m_DimentionCount and fills the labels. Each reset button checks the stage
 * and the currency, then after a short coroutine delay calls ShowConfirm, which stores the chosen
 * mode in m_ConfirmSort. OnClick_Confirm_Ok charges the cost, runs Reset with a multiplier and
 * passes the final amounts to the pop_reset_fade_out window. Update runs frame-counted scale and
 * slide animations and handles the back key, so Awake must have resolved every UI reference first.
 */
using UnityEngine;
using System.Collections;

public class pop_reset : MonoBehaviour {

    //----------------------------------------------------------------
	//
	//  Member variable
	//

    public const int BASE_STAGE = 100;

    /// <summary>
    /// Set while an OnClick_Ok_Button coroutine is pending, so repeated taps during its 0.15 second
    /// delay do not queue a second confirm.
    /// </summary>
    bool m_OnClickReset = false;
    /// <summary>
    /// The cash price of the mode 3 reset, and also the stage from which the wing 15 multiplier
    /// applies.
    /// </summary>
    public const int CASH_POWER = 3000;
    /// <summary>
    /// The same debounce as m_OnClickReset, used for the confirm window's No button.
    /// </summary>
    bool m_OnClickNO = false;

    // Confirm
    int m_ResetStage = 0;
    /// <summary>
    /// The reset mode picked on the main window: 1 costs nothing, 2 is paid in cash, 3 is the
    /// CASH_POWER reset and 4 is paid with 500 soul. OnClick_Confirm_Ok reads it to charge the cost
    /// and choose the multiplier, and Reset doubles dimention only for mode 4.
    /// </summary>
    int m_ConfirmSort = 0;
    /// <summary>
    /// Frame counters for the confirm slide-in and slide-out. Zero means idle, and UpdateConfirm
    /// advances whichever counter is nonzero, checking the in timer first.
    /// </summary>
    int m_ConfirmInTimer = 0;
    int m_ConfirmOutTimer = 0;
    /// <summary>
    /// A reused builder for label text, cleared with Remove before each use.
    /// </summary>
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    // Reset reward for use reward subwindow
    ScottGarland.BigInteger m_TotalEmble = (ScottGarland.BigInteger)0;

    // Temp
    Vector3 m_TempVec = new Vector3();

    //----------------------------------------------------------------
	//
	//	UI
	//

    UILabel m_UIText1;
    UILabel m_UIText3;
    UILabel m_UICountTotal;
    UILabel m_UICountSword;
    UILabel m_UICountNeckless;
    UILabel m_UICountDefense;
    UILabel m_UICountBoss;
    UILabel m_UICountPet;
    UILabel m_UICountBonus;
    UILabel m_UICountAccesory;
    UILabel m_UICountSoulStone;
    UILabel m_UICountHonorEmble;
    UILabel m_UICountRanking;
    UILabel m_UIPercentBonusEmble;
    UILabel m_UICountBonusEmble;
    UILabel m_UICountSkill;
    UILabel m_UICountLast;
    UILabel m_UICash;
    UILabel m_UISoul;
    UILabel m_UITotalDimention;

    // Window
    UILabel m_UIEmble;
    UISprite m_UIPOP;
    UILabel m_UIEmbleLevel;
    UISprite m_UIEmbleLock;
    /// <summary>
    /// m_UIBase is the child named pop, and m_UIPOP is its own pop child, which holds the labels
    /// and buttons. OnClick_Hide hides only m_UIBase.
    /// </summary>
    UISprite m_UIBase;
    UILabel m_UIConfirm;
    UISprite m_UIButton;
    UISprite m_UIButtonCash;
    UISprite m_UIButtonCashPower;
    UISprite m_UIButtonDimention;
    UILabel m_UIButtonCashPowerCash;

    // Yet 
    UIPanel m_UIPOPYet;

    UILabel m_UIDimention;

    /// <summary>
    /// The shared alert popup, used for the not-enough-cash and not-enough-soul messages. While it
    /// is active, Update ignores the back key.
    /// </summary>
    pop m_POP;
    
    page_field m_PageField;
    page_pet m_PagePet;
    page_hero m_PageHero;
    page_village m_PageVillage;
    RootUI m_UIRoot;
    
    /// <summary>
    /// The result window opened after a confirmed reset. It receives the final emble, dimention,
    /// relic and stage values.
    /// </summary>
    pop_reset_fade_out m_POPReward;

    //----------------------------------------------------------------
	//
	//	Function method
	//

    int m_DimentionCount = 0;
    /// <summary>
    /// Which relic rolls succeeded in the last Reset. They are cleared at the start of each Reset
    /// and passed to the reward window.
    /// </summary>
    bool m_Relice1 = false;
    bool m_Relice2 = false;
    bool m_Relice3 = false;

    /// <summary>
    /// Frame counter for the open bounce in UpdateOpen. A value of 1 starts the bounce and 0 means
    /// it is done.
    /// </summary>
    int m_OpenTimer = 0;
    //------------------------------------------------------------
    //
    //  Open
    //
    public void Open()
    {       
        // Nothing happens while DEF.gInfoShow is below 2. A value of exactly 2 becomes 3 on the
        // first open that passes, and other values are left as they are.
        if (DEF.gInfoShow < 2)
        {
            return;
        }

        if (DEF.gInfoShow == 2)
        {
            DEF.gInfoShow = 3;
        }

        gameObject.SetActive(true);

        // Clearing both debounce flags matters here because Unity stops coroutines when the object
        // is deactivated, which could otherwise leave a flag stuck true.
        m_OpenTimer = 1;
        m_OnClickReset = false;
        m_OnClickNO = false;

        m_UIPOPYet.gameObject.SetActive(false);
        m_UIBase.gameObject.SetActive(true);

        // Hides the result window left over from any previous reset.
        m_POPReward.gameObject.SetActive(false);

        // Button
        m_UIButton.alpha = 1.0f;
        m_UIButtonCash.alpha = 1.0f;
        // The power reset is available only while DEF.gResetPower is 0, so otherwise its button is
        // dimmed. OnClick_Cash_Power checks the same condition.
        if (DEF.gResetPower == 0)
        {
            m_UIButtonCashPower.color = UG.COLOR(255, 255, 255);
            m_UIButtonCashPowerCash.alpha = 1.0f;
        }
        else
        {
            m_UIButtonCashPower.color = UG.COLOR(50, 50, 50);
            m_UIButtonCashPowerCash.alpha = 0.2f;
        }

        // Text
        m_UIText1.gameObject.SetActive(true);
        m_UIText3.gameObject.SetActive(false);

        // Stage
        m_ResetStage = DEF.STAGE;

        // Dimention
        if (DEF.STAGE < 2000)
        {
            m_DimentionCount = 0;
        }
        else
        {
            // From stage 2000 on, dimention is 10 plus the stages past 2000 rounded down to a
            // multiple of 10. Stage 2000 gives 10 and stage 2345 gives 10 + 34*10 = 350; any stage
            // below 2000 gives 0.
            m_DimentionCount = DEF.STAGE - 2000;
            m_DimentionCount = m_DimentionCount > 0 ? m_DimentionCount : 0;
            m_DimentionCount = 10 + (m_DimentionCount / 10) * 10;
        }
        m_UITotalDimention.text = m_DimentionCount.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        // The honor emble level is shown one-based, and the lock icon stays on below stage 500.
        m_TempStr.Append((DEF_Balancing_Emble.getHonorEmbleLevel(DEF.STAGE) + 1).ToString());
        m_UIEmbleLevel.text = m_TempStr.ToString();
        m_UIEmbleLock.gameObject.SetActive(false);
        if (DEF.STAGE < 500)
        {
            m_UIEmbleLock.gameObject.SetActive(true);
        }

        // Start
        //-------------------------------------------
        m_TotalEmble = (ScottGarland.BigInteger)0;

        // 여러가지 엠블 소유수에 따른 획득가능한 엠블 개수
        m_TotalEmble += (ScottGarland.BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.WEAPON);     //1
        // Together with the line above, the base amount is the sum of the five per-source emble
        // counts. These same raw counts are shown individually further down.
        m_TotalEmble += (ScottGarland.BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.DEFENCE);      //2
        m_TotalEmble += (ScottGarland.BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.NECKLESS);     //3
        m_TotalEmble += (ScottGarland.BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.STAGE);        //4
        m_TotalEmble += (ScottGarland.BigInteger)DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.PET);          //5

        // 랭킹 엠블 보너스
        ScottGarland.BigInteger buff_last = (m_TotalEmble * (ScottGarland.BigInteger)(DEF_Balancing.RankingBuff_Emble(DEF.gRankingLevel) * BASE_STAGE));
        // Ranking bonus: the factor is scaled by BASE_STAGE and the product divided by 10000, so
        // the net effect is total * factor / 100. For example, a factor of 5 on 1000 adds
        // 1000*500/10000 = 50. BigInteger division truncates.
        buff_last /= 10000;
        m_TotalEmble += buff_last;                 //랭킹

        // 엠블 퍼센트 보너스
        double buff = 1.0;
        // buff is a product of independent multipliers starting at 1.0. The pet skill and
        // accessory values are added to 1.0 directly, so 0.1 means +10%. The soul stone and honor
        // emble values are whole percents divided by 100.
        buff *= 1.0 + Datamanager.getPetSkillAbillity(31);
        DEF.DEBUG("## EMBLE 1 [Pet]: " + buff);

        buff *= 1.0 + DEF_Accesory.getAccesoryAbillity(31);
        DEF.DEBUG("## EMBLE 2 [Ring]: " + buff);

        //SOULSTONE_8 HAVN
        buff *= (100.0f + DEF.getStoneValue(DEF.SoulStone.EMBLE)) / 100.0f;
        DEF.DEBUG("## EMBLE 3 [Stone]: " + buff);

        buff *= (100.0f + DEF_Balancing_Emble.getHonorEmbleNowValue(DEF_Balancing_Emble.HONOR_EMBLE.EMBLE)) / 100.0f;
        DEF.DEBUG("## EMBLE 4 [Emble]: " + buff);

        // Helmet // Costume Emble
        long costunmse_bonus = 0;
        // Helmet costumes 8 and 9 each add 10% per level of hero upgrade 4, capped at 5 levels,
        // and helmet 9 counts only levels above 4. With upgrade level 7, helmet 8 gives min(7,5) =
        // 5, so x1.5, and helmet 9 gives 7-4 = 3, so x1.3. They add 50 and 30 to the displayed
        // bonus.
        if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 8) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 8))
        {
            long helmet8_lv = DEF.getHeroUpgrade(4);
            if (helmet8_lv > 0)
            {
                helmet8_lv = helmet8_lv > 5 ? 5 : helmet8_lv;
                buff *= 1 + (helmet8_lv * 0.1f);
                costunmse_bonus += helmet8_lv * 10;
                DEF.DEBUG("## EMBLE 3 HELMET 8: " + buff);
            }
        }
        if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 9) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 9))
        {
            long helmet9_lv = DEF.getHeroUpgrade(4) - 4;
            if (helmet9_lv > 0)
            {
                helmet9_lv = helmet9_lv > 5 ? 5 : helmet9_lv;
                buff *= 1 + (helmet9_lv * 0.1f);
                costunmse_bonus += helmet9_lv * 10;
                DEF.DEBUG("## EMBLE 3 HELMET 9: " + buff);
            }
        }

        //Costume 26 BUFF
        if (DEF.gManagerLevel > 0)
        {
            // This whole block runs only when DEF.gManagerLevel is above 0. fBuff starts at 1.0
            // and each costume 26 piece adds a fraction, larger when CheckFullSet_26 holds, while
            // costunmse_bonus tracks the same amounts as whole percents for the label. The armor
            // and helmet pieces need Level above 0; the shirt, pants and sock pieces need
            // LevelElse of 0 or more.
            int nIndex = 26;
            float fBuff = 1.0f;
            if (DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex))
            {
                if (DEF_COSTUME.CheckFullSet_26())
                {
                    fBuff += 0.4f;
                    costunmse_bonus += 40;
                    DEF.DEBUG(" ARMOR 26 SET ");
                }
                else
                {
                    fBuff += 0.2f;
                    costunmse_bonus += 20;
                    DEF.DEBUG(" ARMOR 26 ");
                }
            }
            if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex))
            {
                if (DEF_COSTUME.CheckFullSet_26())
                {
                    fBuff += 1.0f;
                    costunmse_bonus += 100;
                    DEF.DEBUG(" HELMET 26 SET ");
                }
                else
                {
                    fBuff += 0.5f;
                    costunmse_bonus += 50;
                    DEF.DEBUG(" HELMET 26 ");
                }
            }
            if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nIndex))
            {
                if (DEF_COSTUME.CheckFullSet_26())
                {
                    fBuff += 0.2f;
                    costunmse_bonus += 20;
                    DEF.DEBUG(" SHIRT 26 SET ");
                }
                else
                {
                    fBuff += 0.1f;
                    costunmse_bonus += 10;
                    DEF.DEBUG(" SHIRT 26 ");
                }
            }
            if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, nIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.PANTS, nIndex))
            {
                if (DEF_COSTUME.CheckFullSet_26())
                {
                    fBuff += 0.2f;
                    costunmse_bonus += 20;
                    DEF.DEBUG(" PANTS 26 SET ");
                }
                else
                {
                    fBuff += 0.1f;
                    costunmse_bonus += 10;
                    DEF.DEBUG(" PANTS 26 ");
                }
            }
            if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, nIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, nIndex))
            {
                if (DEF_COSTUME.CheckFullSet_26())
                {
                    fBuff += 0.2f;
                    costunmse_bonus += 20;
                    DEF.DEBUG(" SOCK 26 SET");
                }
                else
                {
                    fBuff += 0.1f;
                    costunmse_bonus += 10;
                    DEF.DEBUG(" SOCK 26 ");
                }
            }
            // Each wing adds a multiplier once the stage reaches its threshold: wing 1 at 500, 2
            // at 1000, 7 at 1500, 8 at 2000, 14 at 2500 and 15 at CASH_POWER. For levels 1 to 9
            // the factor is 1.5 plus 0.1 per level above 1, so level 5 gives 1.9, turning a
            // costume 26 fBuff of 1.4 into 2.66. Factors compound, and costunmse_bonus is scaled
            // by the same factor and truncated to a long.
            if (DEF_COSTUME.GET_WING_LEVEL(1) > 0 && DEF.STAGE >= 500)
            {
                DEF.DEBUG("RESET WING !!!!!!!!!!! WING_1_RESET_500");
                int _nLvBuffCnt = DEF_COSTUME.GET_WING_LEVEL(1) - 1;
                if (_nLvBuffCnt < 9)
                {
                    fBuff *= (1.5f + (_nLvBuffCnt) * 0.1f);
                    costunmse_bonus = (long)((float)costunmse_bonus * (1.5f + (_nLvBuffCnt) * 0.1f));
                }
                else
                {
                    // From level 10 on, the factor is a flat 4.0 rather than continuing in steps
                    // of 0.1; level 9 gives 2.3.
                    fBuff *= 4.0f;
                    costunmse_bonus *= 4;
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(2) > 0 && DEF.STAGE >= 1000)
            {
                DEF.DEBUG("RESET WING !!!!!!!!!!! WING_2_RESET_1000");
                int _nLvBuffCnt = DEF_COSTUME.GET_WING_LEVEL(2) - 1;
                if (_nLvBuffCnt < 9)
                {
                    fBuff *= (1.5f + (_nLvBuffCnt) * 0.1f);
                    costunmse_bonus = (long)((float)costunmse_bonus * (1.5f + (_nLvBuffCnt) * 0.1f));
                }
                else
                {
                    fBuff *= 4.0f;
                    costunmse_bonus *= 4;
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(7) > 0 && DEF.STAGE >= 1500)
            {
                DEF.DEBUG("RESET WING !!!!!!!!!!! WING_7_RESET_1500");
                int _nLvBuffCnt = DEF_COSTUME.GET_WING_LEVEL(7) - 1;
                if (_nLvBuffCnt < 9)
                {
                    fBuff *= (1.5f + (_nLvBuffCnt) * 0.1f);
                    costunmse_bonus = (long)((float)costunmse_bonus * (1.5f + (_nLvBuffCnt) * 0.1f));
                }
                else
                {
                    fBuff *= 4.0f;
                    costunmse_bonus *= 4;
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(8) > 0 && DEF.STAGE >= 2000)
            {
                DEF.DEBUG("RESET WING !!!!!!!!!!! WING_8_RESET_2000");
                int _nLvBuffCnt = DEF_COSTUME.GET_WING_LEVEL(8) - 1;
                if (_nLvBuffCnt < 9)
                {
                    fBuff *= (1.5f + (_nLvBuffCnt) * 0.1f);
                    costunmse_bonus = (long)((float)costunmse_bonus * (1.5f + (_nLvBuffCnt) * 0.1f));
                }
                else
                {
                    fBuff *= 4.0f;
                    costunmse_bonus *= 4;
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(14) > 0 && DEF.STAGE >= 2500)
            {
                DEF.DEBUG("RESET WING !!!!!!!!!!! WING_14_RESET_2500");
                int _nLvBuffCnt = DEF_COSTUME.GET_WING_LEVEL(14) - 1;
                if (_nLvBuffCnt < 9)
                {
                    fBuff *= (1.5f + (_nLvBuffCnt) * 0.1f);
                    costunmse_bonus = (long)((float)costunmse_bonus * (1.5f + (_nLvBuffCnt) * 0.1f));
                }
                else
                {
                    fBuff *= 4.0f;
                    costunmse_bonus *= 4;
                }
            }
            if (DEF_COSTUME.GET_WING_LEVEL(15) > 0 && DEF.STAGE >= CASH_POWER)
            {
                DEF.DEBUG("RESET WING !!!!!!!!!!! WING_15_RESET_3000");
                int _nLvBuffCnt = DEF_COSTUME.GET_WING_LEVEL(15) - 1;
                if (_nLvBuffCnt < 9)
                {
                    fBuff *= (1.5f + (_nLvBuffCnt) * 0.1f);
                    costunmse_bonus = (long)((float)costunmse_bonus * (1.5f + (_nLvBuffCnt) * 0.1f));
                }
                else
                {
                    fBuff *= 4.0f;
                    costunmse_bonus *= 4;
                }
            }

            // The costume and wing factors reach buff only when the manager-level check passed.
            buff *= fBuff;
        }

        // buff becomes a whole percent by truncating buff*100, and only the increase over the
        // current total is added. Total 1000 with buff 1.237 gives 1000*123/100 = 1230.
        // m_UICountLast shows this amount before the upgrade bonus and the skill doubling.
        ScottGarland.BigInteger sum = (m_TotalEmble * (ScottGarland.BigInteger)((long)(buff * 100.0f)));
        sum /= BASE_STAGE;
        sum = (sum - m_TotalEmble);
        m_TotalEmble += sum;
        m_UICountLast.text = DEF_String.ShowShort(m_TotalEmble.ToString());

        // 엠블 레벨업 보너스
        ScottGarland.BigInteger buff2 =  m_TotalEmble * (ScottGarland.BigInteger)((long)(DEF_Balancing_Emble.getHeroUpgradeEffect(4, DEF.getHeroUpgrade(4))*1000.0));
        // The hero upgrade 4 bonus is computed per mille: an effect of 0.25 becomes 250, so a
        // total of 1230 adds 1230*250/1000 = 307. buff2 is kept for the bonus amount label.
        buff2 /= 1000;
        m_TotalEmble += buff2;

        // 스킬보너스
        if (Datamanager.CheckSkillPassiveTime(Datamanager.PASSIVE.EMBLE) > 0L)
        {
            // An active emble passive skill doubles everything computed so far. The skill label
            // below then reads x100%.
            DEF.DEBUG("## EMBLE 4 [skill]: " + buff);
            m_TotalEmble *= 2;
        }

        //-------------------------------------------
        m_UICountTotal.text = DEF_String.ShowShort(m_TotalEmble.ToString());
        // Per-source counts are shown raw, without any multipliers.
        m_UICountSword.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.WEAPON).ToString();
        m_UICountNeckless.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.NECKLESS).ToString();
        m_UICountDefense.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.DEFENCE).ToString();
        m_UICountBoss.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.STAGE).ToString();
        m_UICountPet.text = DEF_Balancing_Emble.getEmbleCount(DEF_Balancing_Emble.EMBLE.PET).ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        m_TempStr.Append(DEF_Balancing.RankingBuff_Emble(DEF.gRankingLevel).ToString());
        m_TempStr.Append("%");
        m_UICountRanking.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        // The costume label shows costunmse_bonus, the summed helmet, costume 26 and wing
        // percents, not buff itself.
        m_TempStr.Append(costunmse_bonus.ToString());
        m_TempStr.Append("%");
        m_UICountBonus.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        // The accessory ability is a fraction, so it is scaled to a whole percent for display. The
        // soul stone and honor values are already percents.
        m_TempStr.Append(((long)(DEF_Accesory.getAccesoryAbillity(31) * 100.0f)).ToString());
        m_TempStr.Append("%");
        m_UICountAccesory.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        m_TempStr.Append(DEF.getStoneValue(DEF.SoulStone.EMBLE).ToString());
        m_TempStr.Append("%");
        m_UICountSoulStone.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        m_TempStr.Append(DEF_Balancing_Emble.getHonorEmbleNowValue(DEF_Balancing_Emble.HONOR_EMBLE.EMBLE).ToString());
        m_TempStr.Append("%");
        m_UICountHonorEmble.text = m_TempStr.ToString();

        // 엠블 레벨업 보너스
        int nTempBonus = (int)(DEF_Balancing_Emble.getHeroUpgradeEffect(4, DEF.getHeroUpgrade(4)) * 100);
        // The upgrade percent is truncated to an int for display, while the amount label shows
        // buff2 exactly.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("x");
        m_TempStr.Append(nTempBonus);
        m_TempStr.Append("%");
        m_UIPercentBonusEmble.text = m_TempStr.ToString();
        m_UICountBonusEmble.text = buff2.ToString();

        if (Datamanager.CheckSkillPassiveTime(Datamanager.PASSIVE.EMBLE) > 0L)
        {
            m_UICountSkill.text = "x100%";
        }
        else
        {
            m_UICountSkill.text = "x0%";
        }

        // Returns the footer to its pre-confirm state. UpdateConfirm may have left the buttons
        // inactive or transparent, and the confirm panel visible, when the popup was last closed.
        m_UIConfirm.gameObject.SetActive(false);
        m_UIButton.gameObject.SetActive(true);
        m_UIButtonCash.gameObject.SetActive(true);
        m_UIButtonCashPower.gameObject.SetActive(true);
        m_UIButtonDimention.gameObject.SetActive(true);

        m_UIButton.alpha = 1.0f;
        m_UIButtonCash.alpha = 1.0f;
        m_UIButtonCashPower.alpha = 1.0f;
        m_UIButtonDimention.alpha = 1.0f;
    }

    //------------------------------------------------------------
    //
    //  Hide
    //
    public void OnClick_Hide()
    {
        // Hides only the main panel. The root object and its Update loop stay active.
        m_UIBase.gameObject.SetActive(false);
    }

    //------------------------------------------------------------
    //
    //  Close
    //
    public void OnClick_Close()
    {
        // Deactivating the whole popup also stops Update and any pending coroutine.
        gameObject.SetActive(false);
    }
    public void OnClick_Close_Alert()
    {
        // Dismisses the stage-lock notice shown by the reset buttons.
        m_UIText3.gameObject.SetActive(false);
    }

    //------------------------------------------------------------
    //
    //  Reset Button
    //
    public void OnClick_Ok()
    {
        // Lock
        if (DEF.STAGE <= BASE_STAGE)
        {
            // Every reset mode is refused at stage BASE_STAGE (100) or below, so stage 101 is the
            // first that can reset.
            m_UIText3.gameObject.SetActive(true);
            return;
        }

        // The confirm opens only after the coroutine's delay, and the flag keeps a second tap from
        // queueing another.
        if (!m_OnClickReset)
        {
            m_OnClickReset = true;
            StartCoroutine(OnClick_Ok_Button(1));
        }
    }
    public void OnClick_Cash()
    {
        // Lock
        if (DEF.STAGE <= BASE_STAGE)
        {
            m_UIText3.gameObject.SetActive(true);
            return;
        }

        // Can Buy
        int price = DEF_Balancing_Emble.getEmbleCash(m_TotalEmble);
        // The cash price depends on the m_TotalEmble preview computed in Open. OnClick_Confirm_Ok
        // recomputes the price the same way before charging.
        if (DEF.Cash >= price)
        {
            if (!m_OnClickReset)
            {
                m_OnClickReset = true;
                StartCoroutine(OnClick_Ok_Button(2));
            }
        }
        // Can not buy
        else
        {
            m_POP.Open("alert_less_cash");
        }
    }
    public void OnClick_Cash_Power()
    {
        // Lock
        if (DEF.STAGE <= BASE_STAGE)
        {
            m_UIText3.gameObject.SetActive(true);
            return;
        }

        // When gResetPower is not 0 the tap is ignored with no message; Open has already dimmed
        // this button.
        if (DEF.gResetPower == 0)
        {
            int price = CASH_POWER;
            if (DEF.Cash >= price)
            {
                if (!m_OnClickReset)
                {
                    m_OnClickReset = true;
                    StartCoroutine(OnClick_Ok_Button(3));
                }
            }
            else
            {
                m_POP.Open("alert_less_cash");
            }
        }
    }
    public void OnClick_Soul_Dimention()
    {
        // Lock
        if (DEF.STAGE <= BASE_STAGE)
        {
            m_UIText3.gameObject.SetActive(true);
            return;
        }

        // Shares the gResetPower condition with the power reset, but costs 500 soul instead of
        // cash.
        if (DEF.gResetPower == 0)
        {
            //500
            int price = 500;
            if (DEF.Soul >= price)
            {
                if (!m_OnClickReset)
                {
                    m_OnClickReset = true;
                    StartCoroutine(OnClick_Ok_Button(4));
                }
            }
            else
            {
                m_POP.Open("alert_less_soul");
            }
        }
    }

    IEnumerator OnClick_Ok_Button(int nSort)
    {
        // The flag is cleared only after this wait and the ShowConfirm call, so taps during the
        // delay are ignored.
        yield return new WaitForSeconds(0.15f); 

        ShowConfirm(nSort);
        m_OnClickReset = false;
        yield return null;
    }
    public void ShowConfirm(int nSort)
    {
        // Starting m_ConfirmInTimer at 1 with alpha 0 lets UpdateConfirm slide and fade the panel
        // in from the next frame. Clearing the out timer cancels any slide-out in progress.
        m_ConfirmSort = nSort;

        m_ConfirmInTimer = 1;
        m_ConfirmOutTimer = 0;
        m_UIConfirm.gameObject.SetActive(true);
        m_UIConfirm.alpha = 0.0f;
    }

    //------------------------------------------------------------
    //
    //  No Button
    //
    public void OnClick_No()
    {
        gameObject.SetActive(false);
    }
    public void OnClick_Confirm_No()
    {
        if (!m_OnClickNO)
        {
            m_OnClickNO = true;
            StartCoroutine(OnClick_Confirm_No_Button());
        }
    }
    IEnumerator OnClick_Confirm_No_Button()
    {
        yield return new WaitForSeconds(0.15f); 
        // Starts the slide-out. m_ConfirmSort is left as it is and is overwritten by the next
        // ShowConfirm.
        m_ConfirmOutTimer = 1;
        m_OnClickNO = false;
        yield return null;
    }

    //------------------------------------------------------------
    //
    //  Ok
    //
    public void OnClick_Confirm_Ok()
    {
        // Each mode charges before calling Reset, and UseCash and UseSoul receive negative
        // amounts. For mode 2 the price must be read before Reset, because Reset multiplies
        // m_TotalEmble and the price would then change.
        if (m_ConfirmSort == 1)
        {
            Reset(1);
        }
        else if (m_ConfirmSort == 2)     // 크리스탈 이용
        {
            int price = DEF_Balancing_Emble.getEmbleCash(m_TotalEmble);
            DEF.UseCash(-price);
            Reset(2);
        }
        else if (m_ConfirmSort == 3)     // 강화석 이용
        {
            int price = CASH_POWER;
            DEF.UseCash(-price);
            // Mode 3 multiplies the reward by 10 and increments gAverResetPower. Reset then sets
            // gResetPower back to 0.
            DEF.gAverResetPower++;
            Reset(10);

            MyIgaw.Log_Retention("cash_power_reset");
        }
        else if (m_ConfirmSort == 4)     // 차원력 이용
        {
            // Mode 4 pays 500 soul and uses the same x2 as mode 2. Reset also doubles the
            // dimention reward for this mode.
            DEF.UseSoul(-500);
            Reset(2);
        }

        // Runs after Reset, so the reward window receives the multiplied m_TotalEmble, the
        // possibly doubled m_DimentionCount, the relic flags and the stage captured in Open.
        m_POPReward.Open(m_TotalEmble, m_DimentionCount, m_Relice1, m_Relice2, m_Relice3, m_ResetStage);   
    }

    //----------------------------------------------------------------
	//
	//	Unity Function method
	//

    void Awake()
    {
        // Resolves every UI reference by fixed child names. Transform.Find returns null for a
        // missing child, so a renamed object makes the chained GetComponent call throw here.
        m_UIPOPYet = transform.Find("pop_yet").GetComponent<UIPanel>();
        m_UIBase = transform.Find("pop").GetComponent<UISprite>();
        m_UIPOP = m_UIBase.transform.Find("pop").GetComponent<UISprite>();
        m_UIEmbleLevel = m_UIPOP.transform.Find("emble").Find("level").GetComponent<UILabel>();
        m_UIEmbleLock = m_UIPOP.transform.Find("emble").Find("lock").GetComponent<UISprite>();

        m_UICash = m_UIBase.transform.Find("cash").GetComponent<UILabel>();
        m_UISoul = m_UIBase.transform.Find("soul").GetComponent<UILabel>();
        m_UIDimention = m_UIBase.transform.Find("dimention").GetComponent<UILabel>();
        m_UIEmble = m_UIBase.transform.Find("emble").GetComponent<UILabel>();
        
        m_UIText1 = m_UIPOP.transform.Find("text_1").GetComponent<UILabel>();
        m_UIText3 = m_UIPOP.transform.Find("text_3").GetComponent<UILabel>();
        m_UICountTotal = m_UIPOP.transform.Find("count_total").GetComponent<UILabel>();
        m_UICountSword = m_UIPOP.transform.Find("count_sword").GetComponent<UILabel>();
        m_UICountNeckless = m_UIPOP.transform.Find("count_neckless").GetComponent<UILabel>();
        m_UICountDefense = m_UIPOP.transform.Find("count_defense").GetComponent<UILabel>();
        m_UICountBoss = m_UIPOP.transform.Find("count_boss").GetComponent<UILabel>();
        m_UICountPet = m_UIPOP.transform.Find("count_pet").GetComponent<UILabel>();
        m_UICountBonus = m_UIPOP.transform.Find("count_bonus").GetComponent<UILabel>();
        m_UICountRanking = m_UIPOP.transform.Find("count_ranking").GetComponent<UILabel>();
        m_UICountAccesory = m_UIPOP.transform.Find("count_accesory").GetComponent<UILabel>();
        m_UICountSoulStone = m_UIPOP.transform.Find("count_soul").GetComponent<UILabel>();
        m_UICountHonorEmble = m_UIPOP.transform.Find("count_emble").GetComponent<UILabel>();
        m_UIPercentBonusEmble = m_UIPOP.transform.Find("count_emble_percent").GetComponent<UILabel>();
        m_UICountBonusEmble = m_UIPOP.transform.Find("count_emble_bonus").GetComponent<UILabel>();
        m_UICountSkill = m_UIPOP.transform.Find("count_emble_skill").GetComponent<UILabel>();
        m_UICountLast = m_UIPOP.transform.Find("count_last").GetComponent<UILabel>();
        m_UIConfirm = m_UIPOP.transform.Find("confirm").GetComponent<UILabel>();
        m_UIButton = m_UIPOP.transform.Find("ok").GetComponent<UISprite>();
        m_UIButtonCash = m_UIPOP.transform.Find("ok_cash").GetComponent<UISprite>();
        m_UIButtonCashPower = m_UIPOP.transform.Find("ok_cash_power").GetComponent<UISprite>();
        m_UIButtonDimention = m_UIPOP.transform.Find("ok_cash_dimention").GetComponent<UISprite>();
        m_UIButtonCashPowerCash = m_UIButtonCashPower.transform.Find("text").GetComponent<UILabel>();
        m_UITotalDimention = m_UIPOP.transform.Find("count_total_dimention").GetComponent<UILabel>();

        m_POPReward = transform.Find("pop_reset_fade_out").GetComponent<pop_reset_fade_out>();

        // The game pages and the shared popup are found under the scene object named UI Root,
        // which must exist when this popup wakes.
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
        m_PageHero = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_hero").GetComponent<page_hero>();
        m_PageVillage = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();

        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
    }

    //------------------------------------------------------------
    //
    //  Reset
    //
    void Reset(int nDouble)
    {
        // Applies a confirmed reset. nDouble multiplies the emble reward before the relic rolls;
        // then global progress is cleared, the game is saved, the pages are refreshed and progress
        // is reported.
        DEF_EVENT.DoEvent((int)DEF_EVENT.OPENTIME.RESET);

        
        DEF.gResetCount += 1;

        DEF.gAverageReset += 1;

        m_TotalEmble *= nDouble;

        // The relic flags are reset on each call, so the reward window shows only this reset's
        // rolls.
        m_Relice1 = false;
        m_Relice2 = false;
        m_Relice3 = false;

        // Each owned relic rolls 0 to 999 and succeeds when the roll is below level*100, so level
        // 3 hits 30% of the time and level 10 or more always hits. Successes multiply by 2, 3 and
        // 4 and stack, up to x24.
        if (DEF.gRelic[0] > 0)
        {
            int rate = Random.Range(0, BASE_STAGE * 10);
            if (rate < (DEF.gRelic[0] * BASE_STAGE))
            {
                m_TotalEmble *= 2;
                m_Relice1 = true;
            }
        }
        if (DEF.gRelic[1] > 0)
        {
            int rate = Random.Range(0, BASE_STAGE * 10);
            if (rate < (DEF.gRelic[1] * BASE_STAGE))
            {
                m_TotalEmble *= 3;
                m_Relice2 = true;
            }
        }
        if (DEF.gRelic[2] > 0)
        {
            int rate = Random.Range(0, BASE_STAGE * 10);
            if (rate < (DEF.gRelic[2] * BASE_STAGE))
            {
                m_TotalEmble *= 4;
                m_Relice3 = true;
            }
        }

		// A zero reward is sent as an analytics error event, but the reset still proceeds.
		if (m_TotalEmble == 0)
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Error", "Reset", "GetEmble");
		}
		DEF.UseEmble(m_TotalEmble);
        // gResetEmble accumulates across resets, while gAverLastEmble keeps only this one.
        DEF.gResetEmble += m_TotalEmble;
        DEF.gAverLastEmble = m_TotalEmble;

		// Dimention is doubled only for mode 4 and only when the preview was nonzero. This changes
		// the m_DimentionCount field itself; the reward window then receives it, and Open
		// recomputes it next time.
		if (m_DimentionCount > 0)
		{
			//Emble double & dimention double
			if (m_ConfirmSort == 4)
			{
				m_DimentionCount *= 2;
			}

			DEF.Dimention += m_DimentionCount;
		}

        DEF.SetCoin(0);

		//monsterCount 회당 조각 획득 
		int nMonsterCount = DEF.gHeroMonsterKillCount / 5;
		// The roll is 0 to 999 and succeeds below 100 plus one per five monster kills, so 250
		// kills give a 150-in-1000 chance. Each success raises costume 7 shirt, pants and sock by
		// one. The kill count is read here, before it is cleared further down.
		int nCostumeRate = Random.Range(0, 10000) %1000;
		if (nCostumeRate < 100+nMonsterCount)
		{
			//ring
			DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 7, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, 7) + 1);
			DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 7, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, 7) + 1);
			DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 7, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, 7) + 1);
		}

        // Pet List Init
        for (int i = 0; i < DEF.gPetList.Length; ++i)
        {
            // Pets with a non-negative Index are owned. Each one is set back to level 1 with no
            // skill, and its DPS is recalculated.
            if (DEF.gPetList[i].Index >= 0)
            {
                DEF.gPetList[i].LoadLevel(1);			// Level = 1
                DEF.gPetList[i].LoadSkill(-1);			// Skill Lv = 0
                DEF_Balancing_Pet.setPet_DPS(DEF.gPetList[i]);
            }
            RootInit.PET_FAST_UP = 0;
            if (DEF.gPetList[i].Index >= 0)
            {
                // Pets whose Plus reaches DEF.SKILL_PLUS[0] keep a head start: LevelUP is called
                // 49 times from level 1, with DPS recalculated after each call.
                if (DEF.gPetList[i].Plus >= DEF.SKILL_PLUS[0])		// Skill Lv = 50
                {
                    for (int p = 0; p < 49; ++p)
                    {
                        DEF.gPetList[i].LevelUP();
                        DEF_Balancing_Pet.setPet_DPS(DEF.gPetList[i]);
                    }
                }
                else
                {
                    DEF.gPetList[i].LoadLevel(1);
                }
                DEF.gPetList[i].LoadSkill(-1);
                DEF_Balancing_Pet.setPet_DPS(DEF.gPetList[i]);
            }
        }
        
        // Jewel 전체 초기화
        for (int i = 0; i < DEF.gJewel.Length; ++i)
        {
            DEF.gJewel[i] = 0;
        }

        // Weapon 전체 초기화
        for (int i = 0; i < DEF.gWeaponLock.Length; ++i)
        {
            DEF.gWeaponLock[i] = 0;
        }

        // Weapon Level 전체 초기화
        for (int i = 0; i < DEF.gWeaponPlus.Length; ++i)
        {
            DEF.gWeaponPlus[i] = 0;
        }

        // Village Init
        DEF.gVillageManager = 0;
        // The 25 by 2 bounds are fixed here and must match the size of DEF.gVillage and the
        // building slots.
        for (int i = 0; i < 25; ++i)
        {
            for (int j = 0; j < 2; ++j)
            {
                DEF.gVillage[i, j] = 0;
            }
            DEF.SetBuildingTime(i, 0);
        }

		//Jewel auto tikcet
		DEF.gJewelAutoTicket = DEF_Balancing_Jewel.getMaxAutoTicket(true);
		// The free auto-jewel time becomes the current system time plus 10800 * 10000000, in
		// whatever units DEF.GetSystemTime returns.
		DEF.gJewelAutoFreeTime = 10800L * 10000000L + DEF.GetSystemTime();

        // Village Auto Jewel Target
        DEF.gJewelTarget = 0;

        // Hero Auto
        DEF.gAutoStart = 0;

        // Dungeon
        DEF.gDungeon2Meter = 0;
        DEF.gDungeon2LV = 0;
        DEF.gDungeon2Reward = 0;

        // Reset Power
        DEF.gResetPower = 0;

		//Super Critical
		DEF.gSuperCrtCount = 0;

		//Knight once spawn count
		DEF.gKnightOnceCount = 0;

        //boss stage monster hp reset
        DEF_Balancing_Monster.m_Stage = -1;

        // Cleared after the costume roll above has used it. The ranking item below may set it
        // again.
        DEF.gHeroMonsterKillCount = 0;
		//temp coustume equip
		DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 1, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, 1) + 1);
		DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 1, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, 1) + 1);
		DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 1, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, 1) + 1);
		//temp artifact unequip
		DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 2, 0);
		DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 2, 0);
		DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 2, 0);

		//ranking initialize
		if (DEF.gRankingBeforeStage < -1)
		{
			// Ranking state is reinitialised only when gRankingBeforeStage is below -1.
			DEF.gRankingBeforeStage = -1;
			DEF.gRankingNowStage = 1;
			DEF.gRankPacket = 0;
			DEF.gRankingServerTime = -1;
		}
		//temp weapon equip
		page_hero.gSword = 0;
		// Ranking item 4 applies on at most three resets. Levels 1, 2 and 3 give a sword at 29, 34
		// or 39 with a matching kill count; any other level still uses up one of the three.
		if (DEF.gRankingItem_No4_Count < 3)
		{
			DEF.gRankingItem_No4_Count++;
			switch (DEF.gRankingItem[4])
			{
				case 1:
					DEF.gHeroMonsterKillCount = 500;
					DEF.SetHeroWeaponLock(DEF.WEAPON.SWORD, 29);
					DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 29);
					page_hero.gSword = 29;
					break;
				case 2:
					DEF.gHeroMonsterKillCount = 1000;
					DEF.SetHeroWeaponLock(DEF.WEAPON.SWORD, 34);
					DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 34);
					page_hero.gSword = 34;
					break;
				case 3:
					DEF.gHeroMonsterKillCount = 1500;
					DEF.SetHeroWeaponLock(DEF.WEAPON.SWORD, 39);
					DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 39);
					page_hero.gSword = 39;
					break;
			}
		}

        // Saves before the pages refresh and the field restarts, so the cleared state is stored
        // first.
        DEF.SAVE();
        
        m_PageVillage.RefreshInfo();
        m_PageHero.RefreshInfo();
        m_PagePet.ListRefresh();
        // Costume
        m_PageField.ChangeCostume();

        // StartData
        m_PageField.StartStage();

		// Field Refresh
		m_PageField.OnClick_GoVillage();

        m_PageField.AfterReset();

        pop_bank.gCoinAutoSave = false;

        // AD_Reput
		if (DEF.gResetCount <= 10)
		{
			// For the first ten resets, an achievement id made of the count followed by _reset,
			// such as 3_reset, is reported at 100%.
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(DEF.gResetCount.ToString());
			m_TempStr.Append("_reset");
			MyGameCenter.GetInstance().ReportProgress(m_TempStr.ToString(), 100.0f);
		}
        //Local Ranking
        MyGameCenter.GetInstance().ReportScore_IOS(DEF.STAGE);

        //reset ranking
        MyGameCenter.GetInstance().ReportScore("LEADERBOARD_RESET_COUNT_ID", DEF.gResetCount);
        // The reset emble leaderboard takes a long, so the total is reported only while it has at
        // most 10 digits, which always fits.
        if (DEF.gResetEmble.ToString().Length < 11)
        {
            MyGameCenter.GetInstance().ReportScore("LEADERBOARD_RESET_EMBLE_ID", long.Parse(DEF.gResetEmble.ToString()));
        }

        //Igaw log
        if (nDouble == 1)
        {
            // Any multiplied mode, including soul and power, is logged here as cash_reset.
            MyIgaw.Log_Retention("log_reset");
        }
        else
        {
            MyIgaw.Log_Retention("cash_reset");
        }

		// Every tenth reset sets a push target to the reset count in tens; 30 resets give 3.
		if (DEF.gResetCount % 10 == 0)
		{
			MyIgaw.SetPushTarget("ResetCount", DEF.gResetCount / 10);
		}
    }

    //----------------------------------------------------------------
    //
    //  Update
    //
    void Update()
    {
        // Both animations advance once per frame, so their timing depends on the frame rate.
        UpdateOpen();
        UpdateConfirm();

        // Value
        m_UICash.text = DEF.Cash.ToString();
        // Currency labels refresh every frame; the emble label shows DEF.Ruby.
        m_UIEmble.text = DEF.Ruby.ToString();
        m_UISoul.text = DEF.Soul.ToString();
        m_UIDimention.text = DEF.Dimention.ToString();

        // Back Key
        if (DEF.gBACKKEY && !m_POP.gameObject.activeSelf)
        {
            // The back key is consumed only when the shared popup is closed. It first dismisses an
            // open confirm panel and otherwise closes this popup.
            DEF.gBACKKEY = false;
            if (m_UIConfirm.gameObject.activeSelf)
            {
                OnClick_Confirm_No();
            }
            else
            {
                OnClick_Close();
            }
        }
    }

    //------------------------------------------------------------
    //
    //  UpdateOpen
    //
    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer += 1;
            // The first frame after Open gives step 0 and scale 0.98, rising 0.01 per frame to
            // 1.03 at step 5, then falling back to 1.00 at step 8. At step 9 the timer stops and
            // scale 1.0 is applied. The pop_yet panel is scaled along with it.
            int step = m_OpenTimer - 2;
            float scale = 1.0f;
            if (step < 6)
            {
                scale = 0.98f + ((step) * 0.01f);
            }
            else if (step < 9)
            {
                scale = 1.02f - ((step-6) * 0.01f);
            }
            else
            {
                m_OpenTimer = 0;
            }

            m_TempVec.Set(scale, scale, scale);
            transform.localScale = m_TempVec;
            m_UIPOPYet.transform.localScale = m_TempVec;
        }

    }

    //------------------------------------------------------------
    //
    //  UpdateConfirm
    //
    void UpdateConfirm()
    {
        if (m_ConfirmInTimer > 0)              // In
        {
            m_ConfirmInTimer += 1;
            // Slide-in moves the panel up from y -338 to -330 over timer values 2 to 10, while it
            // fades in and the buttons fade out. At 11 it sits at -329 and the buttons are
            // deactivated.
            m_TempVec.Set(0, -340 + m_ConfirmInTimer, 0);
            m_UIConfirm.transform.localPosition = m_TempVec;

            if (m_ConfirmInTimer >= 11)
            {
                m_ConfirmInTimer = 0;
                m_UIButton.gameObject.SetActive(false);
                m_UIButtonCash.gameObject.SetActive(false);
                m_UIButtonCashPower.gameObject.SetActive(false);
                m_UIButtonDimention.gameObject.SetActive(false);
            }
            else
            {
                m_UIConfirm.alpha = m_ConfirmInTimer * 0.1f;
                m_UIButton.alpha = 1.0f - (m_ConfirmInTimer * 0.1f);
                m_UIButtonCash.alpha = 1.0f - (m_ConfirmInTimer * 0.1f);
                m_UIButtonCashPower.alpha = 1.0f - (m_ConfirmInTimer * 0.1f);
                m_UIButtonDimention.alpha = 1.0f - (m_ConfirmInTimer * 0.1f);
            }
        }
        else if (m_ConfirmOutTimer > 0)        // Out
        {
            m_ConfirmOutTimer += 1;

            // Slide-out first moves the panel down from -331 to -339 while fading it over timer
            // values 2 to 10. It then reactivates the buttons and fades them in from 0.1 at 11 to
            // 1.0 at 20, when the panel is hidden and the timer stops.
            if (m_ConfirmOutTimer >= 11)
            {
                m_UIButton.gameObject.SetActive(true);
                m_UIButtonCash.gameObject.SetActive(true);
                m_UIButtonCashPower.gameObject.SetActive(true);
                m_UIButtonDimention.gameObject.SetActive(true);
                m_UIButton.alpha = (m_ConfirmOutTimer - 10) * 0.1f;
                m_UIButtonCash.alpha = (m_ConfirmOutTimer - 10) * 0.1f;
                m_UIButtonCashPower.alpha = (m_ConfirmOutTimer - 10) * 0.1f;
                m_UIButtonDimention.alpha = (m_ConfirmOutTimer - 10) * 0.1f;

                if (m_ConfirmOutTimer >= 20)
                {
                    m_UIConfirm.gameObject.SetActive(false);
                    m_ConfirmOutTimer = 0;
                }
            }
            else
            {
                m_TempVec.Set(0, -329 - m_ConfirmOutTimer, 0);
                m_UIConfirm.transform.localPosition = m_TempVec;
                m_UIConfirm.alpha = 1.0f - (m_ConfirmOutTimer * 0.1f);
            }
        }
    }
}
