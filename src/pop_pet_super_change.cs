/*
 * Shows a popup that spends one pet stone to apply SuperChange to a pet. Init caches the child
 * widgets and the owning pop_pet_skill, and it must run before Open. Open stores the pet, picks a
 * slot in DEF.gPetStoneList from the pet's StoneSort, and shows that slot's icon and count.
 * OnClick_Start spends the stone, saves, and tells pop_pet_skill to update.
 */
using UnityEngine;

public class pop_pet_super_change : MonoBehaviour {
    
    private pop_pet_skill m_UISkill;
    private motion_pop m_UIPOP;
    private UISprite m_UIIcon;
    private UILabel m_UICount;
    private UISprite m_UIButton;
    
    private struct_save_pet m_Pet;
    private int             m_Index;
    
    //-------------------------------------------------
    public void Open(struct_save_pet nPet) {
        gameObject.SetActive(true);
        // 초기화
        transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Pet   = nPet;
        int nSort       = m_Pet.StoneSort;
        // The slot is StoneSort*5+2, so StoneSort 0 gives index 2 and StoneSort 1 gives index 7;
        // OnClick_Start reads the same stored index.
        m_Index         = nSort*5+2;
        m_UIIcon.spriteName     = DEF_Balancing_Pet.getStoneSprite(nSort, 2);
        
        m_UICount.text = DEF.gPetStoneList[m_Index].ToString();
        
        // With zero stones the button is only dimmed to 0.2 alpha, and OnClick_Start repeats the
        // stock check itself.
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
        if (DEF.gPetStoneList[m_Index] > 0) {
            DEF.gPetStoneList[m_Index]--;
            m_Pet.SuperChange();
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            m_UISkill.SuperChange();
            OnClick_Close();
        }
    }
    
    //-------------------------------------------------
    public void Init(pop_pet_skill nPOPSkill) {
        
        m_UISkill = nPOPSkill;
        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        
        m_UIIcon    = transform.Find("pop/icon").GetComponent<UISprite>();
        m_UICount   = transform.Find("pop/count").GetComponent<UILabel>();
        m_UIButton  = transform.Find("pop/button").GetComponent<UISprite>();
    }
}
