/*
 * Shows a floating damage number built from per-character sprites. Init clones a pool of twenty
 * glyph renderers and prepares critical and super overlays. StartMotion claims an idle instance,
 * picks a start position by hit source, formats the damage, lays out and centers the glyphs and
 * sets them transparent. Update waits nWait seconds, then raises or grows the group and fades it
 * frame by frame, and End returns it to idle. Each accepted start increments the shared
 * DEF.gDamageDepth and uses it as sorting order, so later numbers get a higher order.
 */
using System.Text;
using System;
using UnityEngine;

public class effect_damage : MonoBehaviour 
{
    /// <summary>
    /// The hit source sets the start position in StartMotion and chooses the motion in Update. HERO
    /// and MONSTER share the rise-and-fade path, and PET takes the other branch.
    /// </summary>
    public enum SORT
    {
        HERO = 0,
        PET,
        MONSTER,
    }

    StringBuilder m_TempStr = new StringBuilder();
    /// <summary>
    /// Twenty glyph renderers cloned in Init; character i of m_TempNum uses slot i.
    /// </summary>
    SpriteRenderer[] m_UINum = new SpriteRenderer[20];  // 숫자
    /// <summary>
    /// StartMotion accepts a call only while this is false, and End clears it.
    /// </summary>
    bool m_Create = false;                              // 데미지 이펙트 연출 여부
    string m_TempNum;                                   // 연출 숫자
    /// <summary>
    /// Counts frames only after the wait has passed. It drives the alpha, the pet growth and the
    /// end check.
    /// </summary>
    int m_DamageTimer = 0;                              // 데미지 이펙트 연출 시간
    int m_Index;                                        // 내 인덱스
    SORT m_HeroDamage;                                  // 영웅데미지인지 펫데미지인지 몬스터데미지인지
    Vector3 m_TempVec;                                  // 계산 임시 벡터
    ScottGarland.BigInteger m_Damage;                   // 데미지
    field m_Field;                                      // 숫자 이미지들
    SpriteRenderer m_UICritical;                        // 크리티컬
    SpriteRenderer m_UISuper;                           // 슈퍼
    /// <summary>
    /// Delay in seconds before the motion begins, compared against m_CheckFrame, which sums
    /// Time.deltaTime.
    /// </summary>
    float m_WaitFrame = 0.0f;
    float m_CheckFrame = 0.0f;

    /// <summary>
    /// Returns false and changes nothing if this instance is still playing, so the caller must try
    /// another instance or drop the number. The shown value is nDamage + nCritical. An nCritical
    /// above zero also turns on the critical overlay, and nSuperCrtical matters only in that case.
    /// </summary>
    public bool StartMotion(SORT nHero, float nWait, ScottGarland.BigInteger nDamage, ScottGarland.BigInteger nCritical, bool nSuperCrtical, bool nShotString)
    {
        if(m_Create == false)
        {
            m_Create = true;
            gameObject.SetActive(true);
            
            // Shared counter, bumped on every accepted start and assigned below as sortingOrder to
            // the glyphs and the critical overlay.
            DEF.gDamageDepth++;
            
            m_HeroDamage = nHero;

            m_CheckFrame = 0.0f;
            m_WaitFrame = nWait;

            if (nHero == SORT.HERO)
            {
                m_TempVec.Set(5.85f, 0.7f, 0.0f);
            }
            else if (nHero == SORT.PET)
            {
                m_TempVec.Set(5.85f, 0.58f, 0.0f);
            }
            else if (nHero == SORT.MONSTER)
            {
                m_TempVec.Set(5.4f, 0.7f, 0.0f);
            }

            // In Time mode every source starts 0.2 higher; for example, a hero hit starts at y 0.9
            // instead of 0.7.
            if (page_field.gMode == page_field.MODE.Time)
            {
                m_TempVec.y += 0.2f;
            }

            transform.localPosition = m_TempVec;
            // Without shortening, a digit string longer than the 20 pooled sprites falls back to the short form.
            if(nShotString == false)
            {
				// No_Short 숫자 데미지를 짧게 표기하지 않을때 
				m_TempNum = (nDamage + nCritical).ToString();
				// A sum such as 1200 + 300 stays "1500"; a 25-digit sum exceeds the 20 slots and
				// goes through DEF_String.ShowShort.
				if (m_TempNum.Length > m_UINum.Length)
					m_TempNum = DEF_String.ShowShort(m_TempNum);
			}
            else
            {
                m_TempNum = DEF_String.ShowShort((nDamage + nCritical).ToString());
			}
            

            // Hide all twenty first, so characters from a longer previous number do not linger.
            for (int i = 0; i < m_UINum.Length; ++i)                    // 데미지 숫자를 
                m_UINum[i].gameObject.SetActive(false);                 // 안보이게 한다

            string _CHAR;
            // Glyphs start at x 0 and advance 0.08, and a '.' advances 0.065. A character with no
            // sprite shows the zero digit with a 0.04 advance. Digits come from getNumber, and
            // letters A–Z and a–z from getAlphabet 0..51.
            float fTempX = 0.0f;
            float fOffsetX = 0.0f;

            DEF.NoProblem_ver1002();
            for(int i = 0; i < m_TempNum.Length; ++i)                   // 데미지 숫자 갯수만큼
            {
                fOffsetX = 0.08f;
                _CHAR = m_TempNum.Substring(i, 1);                      // 글자 하나를 떼온다
                if(_CHAR.Equals("0")) { m_UINum[i].sprite = m_Field.getNumber(0); }
                else if (_CHAR.Equals("1")) { m_UINum[i].sprite = m_Field.getNumber(1); }
                else if (_CHAR.Equals("2")) { m_UINum[i].sprite = m_Field.getNumber(2); }
                else if (_CHAR.Equals("3")) { m_UINum[i].sprite = m_Field.getNumber(3); }
                else if (_CHAR.Equals("4")) { m_UINum[i].sprite = m_Field.getNumber(4); }
                else if (_CHAR.Equals("5")) { m_UINum[i].sprite = m_Field.getNumber(5); }
                else if (_CHAR.Equals("6")) { m_UINum[i].sprite = m_Field.getNumber(6); }
                else if (_CHAR.Equals("7")) { m_UINum[i].sprite = m_Field.getNumber(7); }
                else if (_CHAR.Equals("8")) { m_UINum[i].sprite = m_Field.getNumber(8); }
                else if (_CHAR.Equals("9")) { m_UINum[i].sprite = m_Field.getNumber(9); }
                else if (_CHAR.Equals(".")) 
                { 
                    m_UINum[i].sprite = m_Field.getNumber(10);
                    fOffsetX = 0.065f;
                }
                else if (_CHAR.Equals("A")) { m_UINum[i].sprite = m_Field.getAlphabet(0); }
                else if (_CHAR.Equals("B")) { m_UINum[i].sprite = m_Field.getAlphabet(1); }
                else if (_CHAR.Equals("C")) { m_UINum[i].sprite = m_Field.getAlphabet(2); }
                else if (_CHAR.Equals("D")) { m_UINum[i].sprite = m_Field.getAlphabet(3); }
                else if (_CHAR.Equals("E")) { m_UINum[i].sprite = m_Field.getAlphabet(4); }
                else if (_CHAR.Equals("F")) { m_UINum[i].sprite = m_Field.getAlphabet(5); }
                else if (_CHAR.Equals("G")) { m_UINum[i].sprite = m_Field.getAlphabet(6); }
                else if (_CHAR.Equals("H")) { m_UINum[i].sprite = m_Field.getAlphabet(7); }
                else if (_CHAR.Equals("I")) { m_UINum[i].sprite = m_Field.getAlphabet(8); }
                else if (_CHAR.Equals("J")) { m_UINum[i].sprite = m_Field.getAlphabet(9); }
                else if (_CHAR.Equals("K")) { m_UINum[i].sprite = m_Field.getAlphabet(10); }
                else if (_CHAR.Equals("L")) { m_UINum[i].sprite = m_Field.getAlphabet(11); }
                else if (_CHAR.Equals("M")) { m_UINum[i].sprite = m_Field.getAlphabet(12); }
                else if (_CHAR.Equals("N")) { m_UINum[i].sprite = m_Field.getAlphabet(13); }
                else if (_CHAR.Equals("O")) { m_UINum[i].sprite = m_Field.getAlphabet(14); }
                else if (_CHAR.Equals("P")) { m_UINum[i].sprite = m_Field.getAlphabet(15); }
                else if (_CHAR.Equals("Q")) { m_UINum[i].sprite = m_Field.getAlphabet(16); }
                else if (_CHAR.Equals("R")) { m_UINum[i].sprite = m_Field.getAlphabet(17); }
                else if (_CHAR.Equals("S")) { m_UINum[i].sprite = m_Field.getAlphabet(18); }
                else if (_CHAR.Equals("T")) { m_UINum[i].sprite = m_Field.getAlphabet(19); }
                else if (_CHAR.Equals("U")) { m_UINum[i].sprite = m_Field.getAlphabet(20); }
                else if (_CHAR.Equals("V")) { m_UINum[i].sprite = m_Field.getAlphabet(21); }
                else if (_CHAR.Equals("W")) { m_UINum[i].sprite = m_Field.getAlphabet(22); }
                else if (_CHAR.Equals("X")) { m_UINum[i].sprite = m_Field.getAlphabet(23); }
                else if (_CHAR.Equals("Y")) { m_UINum[i].sprite = m_Field.getAlphabet(24); }
                else if (_CHAR.Equals("Z")) { m_UINum[i].sprite = m_Field.getAlphabet(25); }
                else if (_CHAR.Equals("a")) { m_UINum[i].sprite = m_Field.getAlphabet(26); }
                else if (_CHAR.Equals("b")) { m_UINum[i].sprite = m_Field.getAlphabet(27); }
                else if (_CHAR.Equals("c")) { m_UINum[i].sprite = m_Field.getAlphabet(28); }
                else if (_CHAR.Equals("d")) { m_UINum[i].sprite = m_Field.getAlphabet(29); }
                else if (_CHAR.Equals("e")) { m_UINum[i].sprite = m_Field.getAlphabet(30); }
                else if (_CHAR.Equals("f")) { m_UINum[i].sprite = m_Field.getAlphabet(31); }
                else if (_CHAR.Equals("g")) { m_UINum[i].sprite = m_Field.getAlphabet(32); }
                else if (_CHAR.Equals("h")) { m_UINum[i].sprite = m_Field.getAlphabet(33); }
                else if (_CHAR.Equals("i")) { m_UINum[i].sprite = m_Field.getAlphabet(34); }
                else if (_CHAR.Equals("j")) { m_UINum[i].sprite = m_Field.getAlphabet(35); }
                else if (_CHAR.Equals("k")) { m_UINum[i].sprite = m_Field.getAlphabet(36); }
                else if (_CHAR.Equals("l")) { m_UINum[i].sprite = m_Field.getAlphabet(37); }
                else if (_CHAR.Equals("m")) { m_UINum[i].sprite = m_Field.getAlphabet(38); }
                else if (_CHAR.Equals("n")) { m_UINum[i].sprite = m_Field.getAlphabet(39); }
                else if (_CHAR.Equals("o")) { m_UINum[i].sprite = m_Field.getAlphabet(40); }
                else if (_CHAR.Equals("p")) { m_UINum[i].sprite = m_Field.getAlphabet(41); }
                else if (_CHAR.Equals("q")) { m_UINum[i].sprite = m_Field.getAlphabet(42); }
                else if (_CHAR.Equals("r")) { m_UINum[i].sprite = m_Field.getAlphabet(43); }
                else if (_CHAR.Equals("s")) { m_UINum[i].sprite = m_Field.getAlphabet(44); }
                else if (_CHAR.Equals("t")) { m_UINum[i].sprite = m_Field.getAlphabet(45); }
                else if (_CHAR.Equals("u")) { m_UINum[i].sprite = m_Field.getAlphabet(46); }
                else if (_CHAR.Equals("v")) { m_UINum[i].sprite = m_Field.getAlphabet(47); }
                else if (_CHAR.Equals("w")) { m_UINum[i].sprite = m_Field.getAlphabet(48); }
                else if (_CHAR.Equals("x")) { m_UINum[i].sprite = m_Field.getAlphabet(49); }
                else if (_CHAR.Equals("y")) { m_UINum[i].sprite = m_Field.getAlphabet(50); }
                else if (_CHAR.Equals("z")) { m_UINum[i].sprite = m_Field.getAlphabet(51); }
                else
                {
                    m_UINum[i].sprite = m_Field.getNumber(0);
                    fOffsetX = 0.04f;
                }
                m_TempVec.Set(fTempX, 0.0f, 0.0f);
                m_UINum[i].transform.localPosition = m_TempVec;
                m_UINum[i].gameObject.SetActive(true);
                // Each glyph takes the depth claimed by this start, matching the critical overlay
                // below.
                m_UINum[i].sortingOrder = DEF.gDamageDepth;
                fTempX += fOffsetX;
            }

            // fTempX minus the last advance is the x of the last glyph, so subtracting half of it
            // centers the first and last glyphs on 0. For "150": glyphs sit at 0, 0.08 and 0.16,
            // fTempX = 0.24 and fHalfX = 0.08, giving final x -0.08, 0 and 0.08.
            float fHalfX = (fTempX - fOffsetX) * 0.5f;
            for (int i = 0; i < m_TempNum.Length; ++i)
            {
                m_TempVec = m_UINum[i].transform.localPosition;
                m_TempVec.x -= fHalfX;
                m_UINum[i].transform.localPosition = m_TempVec;
            }

            m_DamageTimer = 0;                                  // 데미지 타이머
            m_UISuper.color = UG.COLOR(255f, 255f, 255f, 1.0f); // 알파값 불투명
            m_UICritical.color = UG.COLOR(255f, 255f, 255f, 1.0f);// 알파값 불투명
      
            for (int i = 0; i < m_TempNum.Length; ++i)
            {
                m_UINum[i].color = UG.COLOR(255f, 255f, 255f, 1.0f);// 컬러값 불투명
            }

            // Base scale 0.7 for every source.
            m_TempVec.Set(0.7f, 0.7f, 0.7f);
            transform.localScale = m_TempVec;

            if (nCritical > 0)
            {
                // Hero and monster criticals are drawn at 0.9. A pet critical keeps 0.7 here
                // because Update grows it from there.
                if(m_HeroDamage == SORT.HERO || m_HeroDamage == SORT.MONSTER)
                {
                    m_TempVec.Set(0.9f, 0.9f, 1.0f);
                    transform.localScale = m_TempVec;
                }

                m_UICritical.gameObject.SetActive(true); // 크리티컬 내용을 보이게 한다
                m_UICritical.sortingOrder = DEF.gDamageDepth;
               
                // The super overlay appears only on a critical hit. Without one, both overlays are
                // hidden even if nSuperCrtical is true.
                if (nSuperCrtical)
                    m_UISuper.gameObject.SetActive(true); // 슈퍼 내용을 보이게 한다
                else
                    m_UISuper.gameObject.SetActive(false); // 슈퍼 내용을 안보이게 한다
            }
            else
            {
                m_UISuper.gameObject.SetActive(false);
                m_UICritical.gameObject.SetActive(false); // 크리티컬 내용을 안보이게 한다
            }

            // Overlays and glyphs end transparent, so nothing shows during the wait. On Update's
            // first fading frame they jump to alpha 0.99.
            m_UISuper.color = UG.COLOR(255f, 255f, 255f, 0.0f); // 알파값 투명
            m_UICritical.color = UG.COLOR(255f, 255f, 255f, 0.0f);// 알파값 투명

            for (int i = 0; i < m_TempNum.Length; ++i)
            {
                m_UINum[i].color = UG.COLOR(255f, 255f, 255f, 0.0f);// 컬러값 투명
            }

            return true;
        }

        return false;
    }//public bool StartMotion

    // PvP form: nType 1 is a critical hit, whose whole damage shows as critical.
    public bool StartMotion(SORT nHero, float nWait, long nDamage, int nType)
    {
        // Any nType other than 1 is a normal hit. Both calls use full digits (nShotString false)
        // and leave super off. With nType 1, the critical overlay appears when nDamage is above
        // zero.
        if (nType == 1) return StartMotion(nHero, nWait, 0, nDamage, false, false);
        return StartMotion(nHero, nWait, nDamage, 0, false, false);
    }


    /// <summary>
    /// UI 데미지를 초기화 시킨다
    /// </summary>
    public void Init(int nIndex)
    {
        // Must run once before StartMotion. It clones the "number" template into all twenty slots
        // under its parent at scale 0.2, hides the template, assigns the critical and super
        // sprites from field, and leaves the instance idle and inactive.
        m_Index = nIndex;
        m_Field = GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();

        SpriteRenderer UI_Num;                                                      // 숫자
        UI_Num = transform.Find("number").GetComponent<SpriteRenderer>();
        for (int i = 0; i < m_UINum.Length; ++i)                                    // 숫자
        {
            m_UINum[i] = Instantiate(UI_Num, UI_Num.transform.position, Quaternion.identity) as SpriteRenderer;
            m_UINum[i].transform.parent = UI_Num.transform.parent;                  // UIPanel을 연관체로 한다.
            m_TempVec.Set(0.2f, 0.2f, 0.2f);
            m_UINum[i].transform.localScale = m_TempVec;                            // 크기를 설정한다.
            m_UINum[i].gameObject.SetActive(true);                                  // 보이게 한다.
        }
        UI_Num.gameObject.SetActive(false);

        m_UICritical = transform.Find("critical").GetComponent<SpriteRenderer>();   // 크리티컬
        m_UICritical.sprite = m_Field.getCritical();

        m_UISuper = transform.Find("super").GetComponent<SpriteRenderer>();         // 슈퍼
        m_UISuper.sprite = m_Field.getSuper();

        m_Create = false;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Nothing moves until the accumulated time passes the wait. After that, m_DamageTimer counts
    /// frames, so the motion length depends on frame rate.
    /// </summary>
    void Update ()
    {	
        if(m_Create == true)
        {
            m_CheckFrame += Time.deltaTime;
            if (m_CheckFrame < m_WaitFrame)
                return;

             m_DamageTimer ++;
           
            // Hero and monster numbers rise 0.0008 and fade 0.01 per frame, ending at 100 frames
            // after about 0.08 of rise.
            if (m_HeroDamage == SORT.HERO || m_HeroDamage == SORT.MONSTER)
            {
                DEF.NoProblem_ver1002();
                m_TempVec = transform.localPosition;        // 데미지 폰트가 위로 붕 뜨는 연출을 한다.
                m_TempVec.y += 0.0008f;
                transform.localPosition = m_TempVec;

                if (m_UICritical.gameObject.activeSelf)
                    m_UICritical.color = UG.COLOR(255f, 255f, 255f, 1.0f - (m_DamageTimer * 0.01f));

                if (m_UISuper.gameObject.activeSelf)
                    m_UISuper.color = UG.COLOR(255f, 255f, 255f, 1.0f - (m_DamageTimer * 0.01f));

                for (int i = 0; i < m_TempNum.Length; ++i)
                {
                    if (m_UINum[i].gameObject.activeSelf)
                    {
                        m_UINum[i].color = UG.COLOR(255f, 255f, 255f, 1.0f - (m_DamageTimer * 0.01f));
                    }
                }
                if (m_DamageTimer >= 100)
                {                   
                    End();
                }
            }
            else
            {
                // Pet numbers: a critical grows from scale 0.7 by 0.01 per frame instead of
                // rising, with z scale 0, while a normal pet hit rises like the hero path.
                DEF.NoProblem_ver1002();
                if(m_UICritical.gameObject.activeSelf)
                {
                    m_TempVec.Set(0.7f + (m_DamageTimer * 0.01f), 0.7f + (m_DamageTimer * 0.01f), 0.0f);
                    transform.localScale = m_TempVec;
                }
                else
                {
                    m_TempVec = transform.localPosition;        // 데미지 폰트가 위로 붕 뜨는 연출을 한다.
                    m_TempVec.y += 0.0008f;
                    transform.localPosition = m_TempVec;
                }

               
                m_UICritical.color = UG.COLOR(255f, 255f, 255f, 1.0f - (m_DamageTimer * 0.01f));

                for (int i = 0; i < m_TempNum.Length; ++i)
                {
                    m_UINum[i].color = UG.COLOR(255f, 255f, 255f, 1.0f - (m_DamageTimer * 0.01f));
                }

                // A pet critical ends at 60 frames, at scale 1.3 and alpha 0.4, so it vanishes
                // before it fully fades; other pet hits run the full 100.
                if(m_UICritical.gameObject.activeSelf)
                {
                    if(m_DamageTimer >= 60)
                    {
                        End();
                    }
                }
                else
                {
                    if (m_DamageTimer >= 100)
                    {
                        End();
                    }

                }
            }
        }
    }//void Update ()

    /// <summary>
    /// Returns the instance to idle by clearing the busy flag and timer and deactivating it, which
    /// stops Update until the next StartMotion.
    /// </summary>
    void End()
    {
        m_Create = false;
        m_DamageTimer = 0;
        gameObject.SetActive(false);
    }
}
