/*
 * One offer row in the pet purchase popup, for the m_Index-th entry of the buy list held in DEF.
 * RefeshInfo builds a preview pet from that entry and shows its attack, its skill and a price in
 * jewels or cash, depending on the entry's currency sort. OnClick_Buy checks for free pet slots,
 * then either pays jewels at once or, for emble and cash prices, opens the confirm popup, which
 * Update polls through Confirm. PetBuy puts the pet into the first empty slot of the list, clears
 * the offer, saves and refreshes both the popup and the pet page.
 */
using UnityEngine;
using System.Text;

public class scroll_item_pet_buy : MonoBehaviour {
	StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// Preview object reused on every refresh; it is not stored in DEF.gPetList.
	/// </summary>
	struct_save_pet m_Pet = new struct_save_pet();
	
	int m_Index;
	
	pet_icon m_UIIcon;
	pet_skill_icon m_UISkillIcon;
	UILabel m_UIDPS;
	UILabel m_UIJewel;
	UISprite m_UIJewelIcon;
	UILabel m_UICash;
	UISprite m_UIButton;
	
	pop m_POP;
	pop_pet_buy m_POPPetBuy;
	pop_confirm m_POPConfirm;
	page_pet m_PagePet;
	page_field m_PageField;
	
	string m_ResetTime;
	UILabel m_UISkillSort;
	UISprite m_UIBuyButton;

	bool m_WaitConfirm;

	public void RefeshInfo() {
		int nIndex = DEF.getPetBuyListIndex(m_Index);

		// A negative index means this row has no offer, so the row is hidden.
		if (nIndex < 0) {
			gameObject.SetActive(false);
		} else {
			gameObject.SetActive(true);
			
			m_Pet.Init(nIndex);
			DEF_Balancing_Pet.setPet_DPS(m_Pet);
			m_UIIcon.Refresh (m_Pet, pet_icon.SHOW.PET_GATCHA);
			// The name is grade × 100 + index, so grade 3 with index 12 gives "312".
			gameObject.name = ((m_Pet.Grade * 100) + m_Pet.Index).ToString();
			
			m_UISkillIcon.InitData(m_Pet);
			m_UISkillIcon.RefreshData(m_Pet, true);
			
			int nSort = Datamanager.getPetInfo(m_Pet.Index).SKILL_SORT;
			m_TempStr.Remove(0, m_TempStr.Length);
			// Sort 10 shows a hero attack bonus of 20% per grade, so grade 4 shows "HERO ATT 80%".
			if(nSort==10)
			{
				m_TempStr.Append("HERO ATT ");
				m_TempStr.Append ((20 * m_Pet.Grade) );
				m_TempStr.Append ("%");
			}
			else
			{
				m_TempStr.Append("ATT ");
				m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Pet.getPet_DPS(m_Pet).ToString()));
			}
			m_UIDPS.text = m_TempStr.ToString();
			
			m_UISkillSort.text = DEF.getSkillSortText(nSort);
			m_UISkillSort.color = DEF.getSkillSortTextColor(nSort);
			
			// Currency sort 100 shows the price in the cash label; every other sort, 200 included,
			// uses the jewel label in short number form.
			if (DEF.getPetBuyListJewelSort(m_Index) == 100) {
				m_UIJewel.gameObject.SetActive(false);
				m_UICash.gameObject.SetActive(true);
				
				m_UICash.text = DEF.getPetBuyListJewelCount(m_Index).ToString();
			} else {
				m_UIJewel.gameObject.SetActive(true);
				m_UICash.gameObject.SetActive(false);
				m_UIJewel.text = DEF_String.ShowShort(DEF.getPetBuyListJewelCount(m_Index).ToString());
			}
		}
	}
	
	// button_open
	public void OnClick_Buy() {
		int nPetCount = 0;
		
		for (int i = 0; i < DEF.gPetList.Length; ++i) {
			if (DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State > 0) {
				nPetCount ++;
			}
		}
		
		// Counts pets with State above 0 and refuses when that count reaches the list length minus
		// 2; a 30-entry list allows buying while fewer than 28 are counted.
		if (nPetCount >= DEF.gPetList.Length - 2) {
			m_POP.Open("alert_less_petslot");
		} else {
			int nSort = DEF.getPetBuyListJewelSort(m_Index);
			int nCount = DEF.getPetBuyListJewelCount(m_Index);
			
			// Sorts below 100 index gJewel and are paid immediately without a popup; 200 asks for
			// emble; any other sort asks for cash.
			if (nSort < 100) {
				if (DEF.gJewel[nSort] >= nCount) {
					DEF.gJewel[nSort] -= nCount;
					
					PetBuy();
				} else {
					m_POP.Open("alert_less_jewel");
				}
			} else if(nSort == 200) {
				m_POPConfirm.Open(nCount, pop_confirm.ICON.EMBLE);
				m_WaitConfirm = true;
			} else {
				m_POPConfirm.Open(nCount, pop_confirm.ICON.CASH);
				m_WaitConfirm = true;
			}
		}
	}
	
	void PetBuy() {
		// The pet goes into the first slot whose Index is below 0. If there is none, no pet is
		// added, but the steps below still run.
		for (int i = 0; i < DEF.gPetList.Length; i ++) {
			if (DEF.gPetList[i].Index < 0) {
				// Passes the buy-list pet index, not the preview object.
				DEF.PetGet(i, DEF.getPetBuyListIndex(m_Index));
				DEF_Balancing_Pet.setPet_DPS(DEF.gPetList[i]);
				break;
			}
		}

		// Clearing the offer before BuyListRefresh means this row is redrawn without it.
		DEF.PetBuyListClear(m_Index);
		DEF_MISSION.MissionComplete(DEF_MISSION.TYPE.PET_HAVE);
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		m_POPPetBuy.BuyListRefresh();
		m_PagePet.ListRefresh();
	}
	
	//button pet Skill
	public void OnClick_Open_Skill() {
		m_PagePet.OpenSkillPOP(m_Pet, true);
	}
	
	
	/// <summary>
	/// True for a grade of 5 or more.
	/// </summary>
	public bool Is5Star
	{
		get{
			if(m_Pet!=null && m_Pet.Grade >= 5)
				return true;
			else
				return false;				
		}
	}
	
	public void Init(int nIndex) {
		m_Index = nIndex;
		
		m_UIIcon = transform.Find("pet_show").GetComponent<pet_icon>();
		m_UISkillIcon = transform.Find("pet_skill_icon").GetComponent<pet_skill_icon>();
		m_UIDPS = transform.Find("attack_state").GetComponent<UILabel>();
		m_UIButton = transform.Find("button_buy").GetComponent<UISprite>();
		m_UIJewel = transform.Find("button_buy").Find ("jewel").GetComponent<UILabel>();
		m_UIJewelIcon = m_UIJewel.transform.Find("icon").GetComponent<UISprite>();
		m_UICash = transform.Find("button_buy").Find ("cash").GetComponent<UILabel>();
		
		m_UISkillIcon.Init();
		
		m_UISkillSort = transform.Find("sort").GetComponent<UILabel>();
		
		m_PageField = GameObject.Find("UI Root").transform.Find ("screen_game").Find ("page_field").GetComponent<page_field>();
		m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find ("page_pet").GetComponent<page_pet>();
		m_POP = GameObject.Find("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop>();
		m_POPPetBuy = GameObject.Find("UI Root").transform.Find ("screen_game").Find ("page_pet").Find ("pop_pet_buy").GetComponent<pop_pet_buy>();
		
		
		m_UIBuyButton = transform.Find("button_buy").GetComponent<UISprite>();
		m_POPConfirm = m_PagePet.transform.Find("pop_confirm").GetComponent<pop_confirm>();
	}
	
	void Update() {
		Confirm();
	}
	
	void Confirm() {
		if (m_WaitConfirm) {
			if (m_POPConfirm.IsOK()) {
				m_POPConfirm.UseItem();
				m_WaitConfirm = false;

				// The log key ends with the grade, so grade 5 logs "cash_pet_buy_grade_5".
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("cash_pet_buy_grade_");
				m_TempStr.Append (m_Pet.Grade);
				MyIgaw.Log_Retention(m_TempStr.ToString());
				PetBuy();
			} else if (m_POPConfirm.IsCancel()) {
				m_WaitConfirm = false;
			}
		}
	}
}
