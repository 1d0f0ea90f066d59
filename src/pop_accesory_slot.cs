/*
 * Slot upgrade popup: draws a grid of accessory set slots with their levels and sells the next
 * one-level upgrade for soul or cash. RefreshInfo counts the slots one level above the last slot
 * and uses that count as the index of the slot to upgrade next, which is also the slot Upgrade
 * raises. It then derives prices and the button layout from that count. A purchase calls Upgrade,
 * which raises the slot, saves and starts a frame-counted flash. Update runs the flash and, only
 * when it ends, calls RefreshInfo and allows buying again.
 */
using UnityEngine;

public class pop_accesory_slot : MonoBehaviour
{
    /// <summary>
    /// One frame counter per slot; 0 means no flash is running for that slot.
    /// </summary>
    int[]                       m_SlotEffectTimer = new int[DEF.ACCESORY_MAX_SET];
	int 						m_LevelCount;
	int 						m_Level;
    /// <summary>
    /// Set from a purchase until the flash ends, blocking a second purchase in between.
    /// </summary>
    bool                        m_UpgradeEffect;
    UISprite[]                  m_UISlot;
    UILabel[]                   m_UISlotLevel;
    UISprite[]                  m_UISlotFocus;
    UISprite[]                  m_UISlotEffect;
    UILabel                     m_UICash;
    UILabel                     m_UISoul;
    int                         m_Cash;
    int                         m_Soul;
    motion_pop                  m_UIPOP;
    Vector3                     m_TempVec;
    System.Text.StringBuilder   m_TempStr = new System.Text.StringBuilder();
    pop                         m_POP;

    UILabel                     m_UILevel;
    UILabel                     m_UITextLv1;
    UILabel                     m_UITextLv2;
    UISprite                    m_BTSoul;
    UISprite                    m_BTCash;

    page_accesory	            m_PageAccesory;

    // for OPEN
    public void Open()
	{
		gameObject.SetActive (true);
        m_UIPOP.Play();

        // 1레벨중 몇개 업그레이드를 했는지 체크
        RefreshInfo();
    }
    void RefreshInfo()
    {
        // 1레벨중 몇개 업그레이드를 했는지 체크
        m_LevelCount = 0;
        // The last slot's level is the base level, and slots one level above it count as already
        // upgraded.
        m_Level = DEF.getAccesorySlot(DEF.ACCESORY_MAX_SET-1);
        // Example: base level 0 with slots 0 and 1 at level 1 gives a count of 2, so slot 2 gets
        // the focus frame and the prices for step 2.
        for (int i = 0; i < m_UISlot.Length; i++)
        {
            if (DEF.getAccesorySlot(i) == m_Level + 1)
                m_LevelCount++;
        }


        // 슬롯상태 갱신
        for (int i = 0; i < m_UISlot.Length; i++)
		{
            // Slots past the opened set count are hidden, though all ACCESORY_MAX_SET sprites
            // exist from Awake.
            if (i < DEF.getAccesorySetMax)
			{
                m_UISlot[i].gameObject.SetActive(true);

                m_TempStr.Remove(0, m_TempStr.Length);
                m_TempStr.Append("slot_level_");
                // Stored levels are 0-based, so level 0 shows sprite slot_level_1 and label 1.
                m_TempStr.Append((DEF.getAccesorySlot(i) + 1).ToString());
                m_UISlot[i].spriteName = m_TempStr.ToString();

                m_TempStr.Remove(0, m_TempStr.Length);
                m_TempStr.Append((DEF.getAccesorySlot(i)+1).ToString());
                m_UISlotLevel[i].text = m_TempStr.ToString();

				m_UISlotFocus[i].gameObject.SetActive (false);
				if (i == m_LevelCount)
					m_UISlotFocus[i].gameObject.SetActive (true);
			}
			else
			{
				m_UISlot[i].gameObject.SetActive (false);
			}
		}

        m_Cash  = DEF_Accesory.getSlotUPCash(m_Level, m_LevelCount);
        m_Soul  = DEF_Accesory.getSlotUPSoul(m_Level, m_LevelCount);

        m_UICash.text = m_Cash.ToString();
        m_UISoul.text = m_Soul.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("[ffaa00]LV.");
        // Shows the level being bought: base level 0 reads LV.2.
        m_TempStr.Append((m_Level+2).ToString());
        m_TempStr.Append("[-]");
        m_UILevel.text = m_TempStr.ToString();


        // Nothing is left to buy when every opened slot is upgraded or the base level is 2 or
        // more; the panel and all focus frames are hidden.
        if (m_LevelCount == DEF.getAccesorySetMax || m_Level >= 2)
        {
            m_UIPOP.gameObject.SetActive(false);
            for (int i = 0; i < m_UISlotFocus.Length; i++)
                m_UISlotFocus[i].gameObject.SetActive(false);
        }
        else
        {
            m_UIPOP.gameObject.SetActive(true);

            // Base level 0 offers both currencies side by side at x -100 and 100; base level 1
            // offers soul only, centred at 0.
            if (m_Level == 0)
            {
                m_UITextLv1.gameObject.SetActive(true);
                m_UITextLv2.gameObject.SetActive(false);

                m_BTSoul.gameObject.SetActive(true);
                m_TempVec = m_BTSoul.transform.localPosition;
                m_TempVec.x = -100;
                m_BTSoul.transform.localPosition = m_TempVec;

                m_BTCash.gameObject.SetActive(true);
                m_TempVec = m_BTCash.transform.localPosition;
                m_TempVec.x = 100;
                m_BTCash.transform.localPosition = m_TempVec;
            }
            else if (m_Level == 1)
            {
                m_UITextLv1.gameObject.SetActive(false);
                m_UITextLv2.gameObject.SetActive(true);

                m_BTSoul.gameObject.SetActive(true);
                m_TempVec = m_BTSoul.transform.localPosition;
                m_TempVec.x = 0;
                m_BTSoul.transform.localPosition = m_TempVec;

                m_BTCash.gameObject.SetActive(false);
            }
        }
	}
		
	// for BUTTON
	public void OnClick_Close()
	{
		gameObject.SetActive (false);
	}
	public void OnClick_UpgradeSoul()
	{
		// Ignored once every opened slot is upgraded, or while a flash is playing.
		if (m_LevelCount < DEF.getAccesorySetMax && !m_UpgradeEffect)
		{
			// Not enough soul shows an alert and charges nothing.
			if (m_Soul <= DEF.Soul)
			{
				DEF.UseSoul(-m_Soul);
				Upgrade();
			}
			else
			{
				m_POP.Open ("alert_less_soul");
			}
		}
	}
    public void OnClick_UpgradeCash()
    {
        if (m_LevelCount < DEF.getAccesorySetMax && !m_UpgradeEffect)
        {
            if (m_Cash <= DEF.Cash)
            {
                // The cost is passed as a negative amount, as with soul.
                DEF.UseCash(-m_Cash);
                Upgrade();
            }
            else
            {
                m_POP.Open("alert_less_cash");
            }
        }
    }

    // 슬롯업그레이드 실행
    void Upgrade()
    {
        // Raises slot m_LevelCount and starts its flash; m_LevelCount stays unchanged until
        // RefreshInfo runs after the flash.
        DEF.AccesorySlotUP(m_LevelCount);
        m_SlotEffectTimer[m_LevelCount] = 1;
        m_UpgradeEffect = true;
		
        DEF.SAVE();
        DEF.SAVE_DEVICE();
    }

    // UNITY
    void Awake()
    {
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_PageAccesory = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();

        m_UISlot = new UISprite[DEF.ACCESORY_MAX_SET];
        m_UISlotLevel = new UILabel[DEF.ACCESORY_MAX_SET];
        m_UISlotFocus = new UISprite[DEF.ACCESORY_MAX_SET];
        m_UISlotEffect = new UISprite[DEF.ACCESORY_MAX_SET];


        UISprite tempSrc = transform.Find("slot").GetComponent<UISprite>();
        for (int i = 0; i < m_UISlot.Length; i++)
        {
            // Each slot is a clone of the template "slot", reparented beside it with unit scale.
            m_UISlot[i] = (UISprite)Instantiate(tempSrc, tempSrc.transform.position, Quaternion.identity);
            m_UISlot[i].transform.parent = tempSrc.transform.parent;
            m_UISlot[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            m_UISlot[i].gameObject.SetActive(true);

            // Seven columns 100 apart starting at x -300, and rows 100 apart going down from y
            // 351: slot 8 lands at (-200, 251).
            m_TempVec.Set(-300 + (i % 7) * 100, 351 - (i / 7) * 100, 0);
            m_UISlot[i].transform.localPosition = m_TempVec;

            m_UISlotLevel[i] = m_UISlot[i].transform.Find("level").GetComponent<UILabel>();
            m_UISlotFocus[i] = m_UISlot[i].transform.Find("focus").GetComponent<UISprite>();
            m_UISlotFocus[i].gameObject.SetActive(false);

            m_UISlotEffect[i] = m_UISlot[i].transform.Find("effect").GetComponent<UISprite>();
            m_UISlotEffect[i].gameObject.SetActive(false);
        }
        // The template is hidden so only the clones show.
        tempSrc.gameObject.SetActive(false);

        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        m_UICash = m_UIPOP.transform.Find("button_cash").Find("cash").GetComponent<UILabel>();
        m_UISoul = m_UIPOP.transform.Find("button_soul").Find("soul").GetComponent<UILabel>();

        m_UILevel = m_UIPOP.transform.Find("level").GetComponent<UILabel>();
        m_UITextLv1 = m_UIPOP.transform.Find("text_lv1").GetComponent<UILabel>();
        m_UITextLv2 = m_UIPOP.transform.Find("text_lv2").GetComponent<UILabel>();
        m_BTSoul = m_UIPOP.transform.Find("button_soul").GetComponent<UISprite>();
        m_BTCash = m_UIPOP.transform.Find("button_cash").GetComponent<UISprite>();
    }
	void Update()
	{
        for (int i=0 ; i<m_SlotEffectTimer.Length ; i++)
        {
            // Upgrade sets the counter to 1, and the first increment here makes it 2.
            if (m_SlotEffectTimer[i] > 0)
            {
                m_SlotEffectTimer[i]++;

                // At 2 the flash appears at alpha 0. Frames 3 to 7 raise it by 0.04 per frame to
                // 0.2, frames 8 to 12 lower it back to 0.0, and at 13 it hides.
                if(m_SlotEffectTimer[i] == 2)
                {
                    m_UISlotEffect[i].gameObject.SetActive(true);
                    m_UISlotEffect[i].alpha = 0.0f;
                }
                else if (m_SlotEffectTimer[i] <= 7)
                {
                    float fAlpha = (m_SlotEffectTimer[i] - 2) * 0.04f;
                    m_UISlotEffect[i].alpha = fAlpha;
                }
                else if (m_SlotEffectTimer[i] <= 12)
                {
                    float fAlpha = 0.2f - (m_SlotEffectTimer[i] - 7) * 0.04f;
                    m_UISlotEffect[i].alpha = fAlpha;
                }
                else
                {
                    m_UISlotEffect[i].gameObject.SetActive(false);
                    m_UISlotEffect[i].alpha = 0.0f;
                    m_SlotEffectTimer[i] = 0;
                    // The info refresh waits for the flash, so the new level, focus and prices
                    // appear only then, and buying is re-enabled right after.
                    RefreshInfo();

                    m_UpgradeEffect = false;
                }
            }
        }

        // Back is left for the shared alert popup while it is showing; otherwise the page closes
        // this popup through its own method.
        if (DEF.gBACKKEY && !m_POP.gameObject.activeSelf)
		{
			DEF.gBACKKEY = false;
			 m_PageAccesory.OnClick_Close_SlotUpgrade();
        }
	}
}
