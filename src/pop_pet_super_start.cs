/*
 * Shows a popup that spends one pet stone to give a pet one ExpUP step. Init caches the widgets
 * and the owning pop_pet_skill, and it must run before Open. Open builds the pet icon name, picks
 * a stone slot in DEF.gPetStoneList from StoneSort, and shows its count. OnClick_Start spends the
 * stone, calls SAVE and SAVE_DEVICE, and refreshes the skill popup.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class pop_pet_super_start : MonoBehaviour {
    
    private pop_pet_skill m_UISkill;
    private motion_pop m_UIPOP;
    private UISprite m_UIPetIcon;
    private UISprite m_UIIcon;
    private UILabel m_UICount;
    private UISprite m_UIButton;
    
    private struct_save_pet m_Pet;
    private int             m_Index;
    
    private StringBuilder m_TempStr = new StringBuilder();
    //-------------------------------------------------
    public void Open(struct_save_pet nPet) {
        gameObject.SetActive(true);
        // 초기화
        transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Pet   = nPet;
        // 이미지설정
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("pet_");
        m_TempStr.Append((m_Pet.Index+1).ToString());
        m_UIPetIcon.spriteName  = m_TempStr.ToString();
        
        int nSort       = m_Pet.StoneSort;
        // The slot is StoneSort*5+3, one past the slot the super-change popup uses; StoneSort 2
        // gives index 13.
        m_Index         = nSort*5+3;
        m_UIIcon.spriteName     = DEF_Balancing_Pet.getStoneSprite(nSort, 3);
        
        m_UICount.text = DEF.gPetStoneList[m_Index].ToString();
        
        if (DEF.gPetStoneList[m_Index] == 0) {
            m_UIButton.alpha = 0.2f;
        } else {
            m_UIButton.alpha = 1.0f;
        }
        
        m_UIPOP.Play();
    }
    
    //-------------------------------------------------
    public void OnClick_Close() {
        gameObject.SetActive(false);
    }
    
    //-------------------------------------------------
    public void OnClick_Start() {
        // With an empty slot the click does nothing and the popup stays open; otherwise the stone
        // is taken before saving, so the saved data already holds the lower count.
        if (DEF.gPetStoneList[m_Index] > 0) {
            DEF.gPetStoneList[m_Index]--;
            m_Pet.ExpUP(1);
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            m_UISkill.Refresh();
            OnClick_Close();
        }
    }
    
    //-------------------------------------------------
    public void Init(pop_pet_skill nPOPSkill) {
        
        m_UISkill = nPOPSkill;
        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        m_UIPetIcon = transform.Find("pop/pet").GetComponent<UISprite>();
        
        m_UIIcon    = transform.Find("pop/icon").GetComponent<UISprite>();
        m_UICount   = transform.Find("pop/count").GetComponent<UILabel>();
        m_UIButton  = transform.Find("pop/button").GetComponent<UISprite>();
    }
}
