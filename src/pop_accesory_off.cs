/*
 * Shows the detail popup for the accessory in one set slot and lets the player remove it, either
 * free or for cash depending on the slot's level. Open stores the slot index, and Refresh rebuilds
 * the icon, name, skill text and the visible remove button from the DEF data. Every remove path
 * writes -1 into that slot's setting, refreshes the accessory page and hides this object. Update
 * polls each frame for a pending confirm answer, fades the change effect, and sends the back key
 * to the innermost open popup first.
 */
using UnityEngine;

public class pop_accesory_off : MonoBehaviour
{
    /// <summary>
    /// Index of the set slot being shown; set by Open and read by Refresh, OnClick_Change and every
    /// remove path.
    /// </summary>
    int         m_SlotIndex;
    
	pop			            m_POP;
	page_accesory           m_PageAccesory;
    icon_accesory           m_UIAccesory;
    /// <summary>
    /// Reused for building the name text and cleared before each build.
    /// </summary>
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    UILabel                 m_UIName;
    UILabel                 m_UIText;
    UISprite                m_UIEffect;
    UISprite                m_BTOffCash;
    UISprite                m_BTOff;
	Vector3 			    m_TempVec;

    pop_confirm             m_POPConfirm;
    pop_accesory_change     m_POPAccesoryChange;
    /// <summary>
    /// While true, Confirm polls m_POPConfirm every frame for an OK or cancel answer.
    /// </summary>
    bool                    m_WaitConfirm;
    /// <summary>
    /// Frame counter for the fade in UpdateEffect, reset to 0 by StartChangeEffect.
    /// </summary>
    int                     m_Timer;

    public void Open(int nSlot)
    {
        m_SlotIndex = nSlot;

        // The effect sprite is hidden only when Refresh found an accessory; on an empty slot
        // Refresh returns false before activating this object.
        if (Refresh())
        {
            m_UIEffect.gameObject.SetActive(false);
        }
    }

    public bool Refresh()
    {
        int nIndex = DEF.getAccesorySetting(m_SlotIndex);
        // A negative setting means the slot holds no accessory, so the popup is not activated.
        if (nIndex < 0)
            return false;

        int iap = DEF.AccesoryList(nIndex);
        page_accesory.gInfoAccesory = iap;

        gameObject.SetActive(true);

        m_UIAccesory.Refresh(iap);

        m_TempStr.Remove(0, m_TempStr.Length);
        // Grade is 1-based while the grade text table is 0-based, so grade 1 reads entry 0.
        m_TempStr.Append(GLOBAL.ACCESSORY_GRADE[DEF.getAccesoryGrade(iap) - 1]);

        // Only skills 14, 16, 21, 23, 31, 32, 35 and 36 add a name suffix, mapped in that order to
        // entries 0 to 7; any other skill leaves just the grade text.
        if (DEF_Accesory.AccessorySkill(iap) == 14)
            m_TempStr.Append(GLOBAL.ACCESSORY_NAME[0]);
        else if (DEF_Accesory.AccessorySkill(iap) == 16)
            m_TempStr.Append(GLOBAL.ACCESSORY_NAME[1]);
        else if (DEF_Accesory.AccessorySkill(iap) == 21)
            m_TempStr.Append(GLOBAL.ACCESSORY_NAME[2]);
        else if (DEF_Accesory.AccessorySkill(iap) == 23)
            m_TempStr.Append(GLOBAL.ACCESSORY_NAME[3]);
        else if (DEF_Accesory.AccessorySkill(iap) == 31)
            m_TempStr.Append(GLOBAL.ACCESSORY_NAME[4]);
        else if (DEF_Accesory.AccessorySkill(iap) == 32)
            m_TempStr.Append(GLOBAL.ACCESSORY_NAME[5]);
        else if (DEF_Accesory.AccessorySkill(iap) == 35)
            m_TempStr.Append(GLOBAL.ACCESSORY_NAME[6]);
        else if (DEF_Accesory.AccessorySkill(iap) == 36)
            m_TempStr.Append(GLOBAL.ACCESSORY_NAME[7]);

        m_UIName.text = m_TempStr.ToString();
        m_UIText.text = page_accesory.AccesoryInfoTextMake(DEF_Accesory.getSkillText(iap));

        // A slot whose level is above 0 gets the free remove button; a level-0 slot shows only the
        // cash button.
        if (DEF.getAccesorySlot(m_SlotIndex) > 0)
        {
            m_BTOffCash.gameObject.SetActive(false);
            m_BTOff.gameObject.SetActive(true);
        }
        else
        {
            m_BTOffCash.gameObject.SetActive(true);
            m_BTOff.gameObject.SetActive(false);
        }

        return true;
    }

    public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}
	public void OnClick_Off_Cash()
	{
		// Removing from a level-0 slot costs a fixed 30 cash.
		int nOffCash = 30;

		// Without enough cash the shared popup shows an alert, and this popup stays open with the
		// slot unchanged.
		if (DEF.Cash >= nOffCash)
		{
            // The cost is passed to UseCash as a negative amount.
            DEF.UseCash(-nOffCash);

			// Writing -1 empties the slot; both saves run before the page is refreshed and this
			// popup hidden.
			DEF.setAccesorySetting(m_SlotIndex, DEF.gAccesoryListSlot, -1);
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			m_PageAccesory.Refresh();

			MyIgaw.Log_Retention("cash_accessory_off");

			gameObject.SetActive (false);
		}
		else
		{
			// 캐쉬가 모자랍니다
			m_POP.Open("alert_less_cash");
		}
	}
	public void OnClick_Off()
	{
        DEF.setAccesorySetting(m_SlotIndex, DEF.gAccesoryListSlot, -1);
        DEF.SAVE();
        DEF.SAVE_DEVICE();
		
        m_PageAccesory.Refresh(); 
        gameObject.SetActive (false);
    }
    public void OnClick_AllOff()
	{
		// Empties every slot whose level is above 0, the same slots that get the free remove
		// button; level-0 slots keep their accessory.
		for (int i=0 ; i<DEF.ACCESORY_MAX_SET ; i++)
		{
			if ( DEF.getAccesorySlot(i) > 0 )
				DEF.setAccesorySetting(i, DEF.gAccesoryListSlot, -1);
		}
		
		OnClick_Close();
        m_PageAccesory.Refresh();
    }
    public void OnClick_Change()
    {
        int nIndex = DEF.getAccesorySetting(m_SlotIndex);
        int iap = DEF.AccesoryList(nIndex);

            // Only grade 6 or higher can be changed; lower grades get an alert instead of the
            // change popup.
            if (DEF.getAccesoryGrade(iap) < 6)
        {
                m_POP.Open("alert_only_6star");
        }
        else
        {
            // Passes the setting index, not the accessory id looked up from it.
            m_POPAccesoryChange.Open(nIndex);
        }
    }

    public void StartChangeEffect()
    {
        m_Timer = 0;
        // Starts the fade at full alpha; the next UpdateEffect call already drops it to 0.45.
        m_UIEffect.gameObject.SetActive(true);
        m_UIEffect.alpha = 1.0f;

        m_PageAccesory.Refresh();
    }

    // UNITY
    void Awake()
    {
        // Shared popups are found by fixed paths under "UI Root"; if an object is renamed, Find
        // returns null and the chained call throws.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_PageAccesory = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();
        m_POPConfirm = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_confirm").GetComponent<pop_confirm>();

        m_UIAccesory = transform.Find("accesory").GetComponent<icon_accesory>();
        m_UIAccesory.Init(0);
        m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
        m_UIName = transform.Find("name").GetComponent<UILabel>();
        m_UIText = transform.Find("text").GetComponent<UILabel>();
        m_BTOffCash = transform.Find("button_off_cash").GetComponent<UISprite>();
        m_BTOff = transform.Find("button_off").GetComponent<UISprite>();

        m_POPAccesoryChange = transform.Find("pop_accesory_change").GetComponent<pop_accesory_change>();
        m_POPAccesoryChange.Init();
    }
    void Update()
    {
        Confirm();
        UpdateEffect();

        // Back is handled innermost-first: confirm popup, then change popup, then this popup. The
        // flag is cleared only when one of these handles it, so while the shared alert popup is
        // showing the flag stays set.
        if (DEF.gBACKKEY)
        {
            if (m_POPConfirm.gameObject.activeSelf)
            {
                 m_POPConfirm.OnClick_Close();
                 DEF.gBACKKEY = false;
            }
            else if (m_POPAccesoryChange.gameObject.activeSelf)
            {
                m_POPAccesoryChange.Close();
                DEF.gBACKKEY = false;
            }
            else if (!m_POP.gameObject.activeSelf)
            {
                OnClick_Close();
                DEF.gBACKKEY = false;
            }
        }
    }
    void Confirm()
    {
        if (m_WaitConfirm)
        {
            // OK spends the item through UseItem, then empties and saves the slot like the other
            // remove paths.
            if (m_POPConfirm.IsOK())
            {
                m_POPConfirm.UseItem();
                m_WaitConfirm = false;

                DEF.setAccesorySetting(m_SlotIndex, DEF.gAccesoryListSlot, -1);
                DEF.SAVE();
                DEF.SAVE_DEVICE();

                m_PageAccesory.Refresh();
                gameObject.SetActive(false);
            }
            else if (m_POPConfirm.IsCancel())
            {
                // Cancel only stops waiting; the slot is untouched and the popup stays open.
                m_WaitConfirm = false;

            }
        }
    }
    void UpdateEffect()
    {
        if (m_UIEffect.gameObject.activeSelf)
        {
            m_Timer++;

            // Alpha falls 0.05 per frame from 0.5. Frame 1 gives 0.45, frame 10 gives 0.0, and
            // frame 11 gives -0.05, which hides the sprite, so the fade is counted in frames, not
            // seconds.
            float fAlpha = 0.5f - (m_Timer * 0.05f);
            m_UIEffect.alpha = fAlpha;

            if (fAlpha < 0.0f)
            {
                m_UIEffect.gameObject.SetActive(false);
            }
        }
    }

}
