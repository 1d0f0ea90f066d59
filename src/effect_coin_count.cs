/*
         //UI 코인
        effect_coin_count.cs UI_ROOT/Main(Clone)/page_field_win(Clone)/page_field_win_panel/coin_effect
      
*/
using System.Text;
using System;
using UnityEngine;

/// <summary>
/// Floating coin-reward number. Init builds a pool of five glyph sprites and an icon. Make picks
/// the amount, applies random multipliers, lays out the glyphs and credits the coins. Update raises
/// and fades the group over 99 frames, then hides it so Make can run again.
/// </summary>
public class effect_coin_count : MonoBehaviour 
{
    StringBuilder m_TempStr = new StringBuilder();
    /// <summary>
    /// Glyph renderers cloned in Init. Character i of the shortened amount uses slot i, so the
    /// shortened text must fit in these five.
    /// </summary>
    SpriteRenderer[] m_UINum = new SpriteRenderer[5]; // 숫자
    Vector3 m_TempVec;
    /// <summary>
    /// Zero while idle. Make sets it to 1 and Update counts it up each frame, so it serves as both
    /// the busy flag and the fade clock.
    /// </summary>
    int m_StartTime = 0;                        // 등장 시간
    ScottGarland.BigInteger m_BigInt;
    /// <summary>
    /// Shortened text of the last amount; its Length tells Update how many pooled glyphs to fade.
    /// </summary>
    string m_TempNum;
    field m_Field;
    SpriteRenderer m_UIICon;                    // 코인 아이콘을 처리한다
    
    

    /// <summary>
    /// Starts the effect only when idle. If a previous one is still playing, it returns false and
    /// the reward is neither shown nor added on that call. Init must have run first, since this
    /// uses m_Field, the glyph pool and the icon.
    /// </summary>
    public bool Make(bool nOneKill)
    {
        if(m_StartTime == 0)
        {
           
            m_StartTime = 1;
            gameObject.SetActive(true);
            
           
            
            m_TempVec.Set(5.85f, 0.55f, 0.0f);
            transform.localPosition = m_TempVec;

            // Base amount. The bonuses below multiply m_BigInt, and the result is both displayed
            // and passed to DEF.PlusCoin.
            m_BigInt = DEF_Balancing_Monster.getMonsterGold;

            // 원킬 버프 추가! 몬스터를 한방에 잡으면 골드 2배
            if(nOneKill)
            {
                // r falls in 0..99, so t acts as a percent chance. With t = 30, the values 0..29
                // pass and the amount doubles 30 times in 100; t of 100 or more always doubles,
                // and 0 or less never does.
                int r = UnityEngine.Random.Range(0, 10000) % 100;
                int t = pop_dimention.GetValue(1);
                if(t > r)
                {
                    m_BigInt *= 2;
                }
            }

            // Requires DEF_COSTUME.Level(HELMET, 7) above zero and CHECK_SET true. Then a rand
            // below 15 in 0..99 gives a 15-in-100 chance of ×5, which stacks with the one-kill
            // doubling for up to ×10.
            if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 7))
            {
                int rand = UnityEngine.Random.Range(0, 100);
                if (rand < 15)
                {
                    m_BigInt *= 5;
                }
            }


            m_TempNum = DEF_String.ShowShort(m_BigInt.ToString());

            // Hide every pooled glyph first, so characters left from a longer previous amount do
            // not stay visible.
            for (int i = 0; i < m_UINum.Length; ++i)
                m_UINum[i].gameObject.SetActive(false);

            string _CHAR;
            // Glyph x starts at 0.05 rather than 0, which leaves that gap between the icon and the
            // first character after centering.
            float fTempX = 0.05f;
            float fOffsetX = 0.0f;

            // Digits and '.' take sprites from getNumber, with the dot as index 10; letters A–Z
            // and a–z take getAlphabet 0..51. Each character advances 0.04 except '.', which
            // advances 0.03.
            for (int i = 0; i < m_TempNum.Length; ++i)
            {
                fOffsetX = 0.04f;
                _CHAR = m_TempNum.Substring(i, 1);
                
                if (_CHAR.Equals("0")) { m_UINum[i].sprite = m_Field.getNumber(0); }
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
                    fOffsetX = 0.03f;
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
                    // Any other character shows the zero digit and keeps the normal 0.04 advance.
                    m_UINum[i].sprite = m_Field.getNumber(0);
                    fOffsetX = 0.04f;
                }

                m_TempVec.Set(fTempX, 0.0f, 0.0f);
                m_UINum[i].transform.localPosition = m_TempVec;
                m_UINum[i].gameObject.SetActive(true);

                fTempX += fOffsetX; // 숫자 가로 간격
            }

            // fTempX minus the last advance is the x of the last glyph, so fHalfX is half of that
            // x. For "12": glyphs sit at 0.05 and 0.09, fTempX = 0.13 and fHalfX = 0.045, giving
            // final x 0.005 and 0.045.
            float fHalfX = (fTempX - fOffsetX) * 0.5f;
            for (int i = 0; i < m_TempNum.Length; ++i)
            {
                m_TempVec = m_UINum[i].transform.localPosition;
                m_TempVec.x -= fHalfX;
                m_UINum[i].transform.localPosition = m_TempVec;
            }

            // The icon takes the same shift and lands at -fHalfX, mirroring the last glyph about 0
            // and staying 0.05 left of the first glyph.
            m_TempVec.Set(0.0f, 0.0f, 0.0f);
            m_TempVec.x -= fHalfX;
            m_UIICon.transform.localPosition = m_TempVec;

            // Coins are credited when the effect starts, not when it finishes, using the
            // multiplied amount that was displayed.
            DEF.PlusCoin(m_BigInt);
            return true;
        }
        return false;
    }//public bool Make()

    /// <summary>
    /// Must run once before Make. It finds the glyph source under "UI Root"/"field", clones the
    /// "number" template into the five pool slots under the template's parent and assigns the coin
    /// sprite to the "icon" child.
    /// </summary>
    public void Init()
    {
        gameObject.SetActive(false);
        
        m_Field = GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();

        SpriteRenderer UI_Num;                                                      // 숫자
        UI_Num = transform.Find("number").GetComponent<SpriteRenderer>();
        for (int i = 0; i < m_UINum.Length; ++i)                                    // 숫자
        {   
            m_UINum[i] = Instantiate(UI_Num, UI_Num.transform.position, Quaternion.identity) as SpriteRenderer;
            m_UINum[i].transform.parent = UI_Num.transform.parent;                  // UIPanel을 부모로 하고
            m_TempVec.Set(0.1f, 0.1f, 3f); 
            m_UINum[i].transform.localScale = m_TempVec;                            // 크기를 설정한다.
            m_UINum[i].gameObject.SetActive(true);                                  // 보이게 한다.
        }
        // Only the clones display characters; the template itself stays hidden.
        UI_Num.gameObject.SetActive(false);
        
        m_UIICon = transform.Find("icon").GetComponent<SpriteRenderer>();
        m_UIICon.sprite = m_Field.getCoinIcon();
    
        gameObject.SetActive(false);
    }


    /// <summary>
    /// Runs only while the object is active. m_StartTime is 1 after Make, so the first frame shows
    /// alpha 0.98 and the counter reaches 100 after 99 frames, having risen 99 × 0.0008 ≈ 0.079.
    /// Timing is per frame, so the effect lasts longer at lower frame rates.
    /// </summary>
    void Update()
    {
        if(m_StartTime > 0)
        {
            m_StartTime++;
            m_TempVec = transform.localPosition;
            m_TempVec.y += 0.0008f;
            transform.localPosition = m_TempVec;

            // Alpha is 1 - m_StartTime × 0.01, which reaches 0 exactly when the counter hits 100.
            m_UIICon.color = UG.COLOR(255f, 255f, 255f, 1.0f - (m_StartTime * 0.01f));

            for (int i = 0; i < m_TempNum.Length; ++i)
            {
                m_UINum[i].color = UG.COLOR(255f, 255f, 255f, 1.0f - (m_StartTime * 0.01f));
            }

            // Resetting to 0 and hiding marks the effect idle, so the next Make call is accepted.
            if (m_StartTime >= 100)
            {
                m_StartTime = 0;
                gameObject.SetActive(false);
            }
        }
    }
}
