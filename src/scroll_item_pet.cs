/*
 * One row of the owned-pet list, showing the m_Index-th pet whose Index is at least 0 and whose
 * State is 0, along with its attack, level-up cost and skill cost. Init wires the UI once.
 * RefreshInfo picks the pet and chooses between a filled row, an empty slot, a slot-purchase row
 * or a hidden row. Level-ups, single or automatic, spend coin and stop once the pet reaches a
 * skill level; the skill button then replaces the up button until OnClick_SkillOpen is paid.
 * Update polls the slot-purchase confirmation, runs the flash effect and keeps button visibility
 * and dimming in line with the coin balance.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using ScottGarland;

public class scroll_item_pet : MonoBehaviour {
	/// <summary>
	/// Multiplier from level-up cost to skill cost.
	/// </summary>
	const int SKILL_OPEN_VALUE = 3;
	StringBuilder m_TempStr = new StringBuilder();
	int m_Index;

	int m_UPEffect;
	BigInteger m_LevelUpCoin;
	BigInteger m_SkillOpenCoin;

	Vector3 m_TempVec;

	pop m_POP;
	page_pet m_PagePet;
	pet_icon m_UIIcon;
	pet_skill_icon m_UIPetSkillIcon;
	UILabel m_UIDPS;
	UILabel m_UIUPGold;
	UILabel m_UIOpenGoldCount;
	UISprite m_UIOpenGold;
	UILabel m_UIOpenEmbleCount;
	UISprite m_UIOpenEmble;
	UILabel m_UISkillOpen;
	UISprite m_UIEffect;
	UILabel m_UIEmpty;
	UILabel m_UISkillSort;
	UISprite m_UIUPButton;
	UISprite m_UISkillButton;
	
	pop_confirm m_POPConfirm;

	struct_save_pet m_Pet;
	int m_MoveEffect;
	bool m_WaitConfirm;
	
	public void OnClick_Open_Skill() {
		// Empty-slot rows have no pet to show.
		if (m_UIEmpty.gameObject.activeSelf) return;
		
		m_PagePet.OpenSkillPOP(m_Pet, false);
	}
	
	// button_open
	public void OnClick_OpenSlot() {
		m_UIOpenGold.GetComponent<motion_button>().Play();
		
		// Paying in soul here or in emble below leads to the same Confirm handler, which adds one
		// pet slot.
		m_POPConfirm.Open(DEF_Balancing_Pet.getPetSlotOpenGold, pop_confirm.ICON.SOUL);
		m_WaitConfirm = true;
	}
	
	// button_open_emble
	public void OnClick_OpenSlot_Emble() {
		m_UIOpenEmble.GetComponent<motion_button>().Play();
		
		m_POPConfirm.Open(DEF_Balancing_Pet.getPetSlotOpenEmble, pop_confirm.ICON.EMBLE);
		m_WaitConfirm = true;
	}
		
	// skill_button
	public void OnClick_SkillOpen() {
		// Uses the skill cost that the last RefreshShowInfo stored; nothing happens when coin is
		// short.
		if (DEF.Coin >= m_SkillOpenCoin) {
			
			//----------------------------   이벤트    ----------------------------
			
			DEF_EVENT.DoEvent(3);		// 펫 스킬 적용

			
			//--------------------------------------------------------------------
			



			DEF.MinusCoin(m_SkillOpenCoin);
			
			m_Pet.SkillUP();
			
			bool bLevelJump = false;
			RootInit.PET_FAST_UP = 0;
			// Skill < 7 keeps Skill + 1 at 7 or less. If the pet's Plus already meets the next
			// step's threshold, the level jumps straight to that step's level, recomputing DPS
			// after each LevelUP. For example, a step level of 50 and a current level of 42 give
			// eight calls; a zero or negative gap adds nothing.
			if (m_Pet.Skill < 7) {
				int nPlus = DEF.SKILL_PLUS[m_Pet.Skill + 1];
				int nLevel = DEF.SKILL_LEVEL[m_Pet.Skill + 1];
				if (m_Pet.Plus >= nPlus) {
					bLevelJump = true;
					int nCount = nLevel - m_Pet.Level;
					DEF.DEBUG("################# Level Jump : " + nCount);
					for (int i = 0; i < nCount; i ++) {
						m_Pet.LevelUP();
						DEF_Balancing_Pet.setPet_DPS(m_Pet);
					}
					RefreshShowInfo();
				}
			}
			
			DEF.SAVE();
			
			m_UPEffect = 1;

			m_PagePet.ItemRefresh();

			// Without a jump, the skill button animates and the coroutine hides it 0.15 seconds
			// later. After a jump, RefreshShowInfo has already set the buttons.
			if (!bLevelJump) {
				m_UISkillButton.GetComponent<motion_button>().Play();
				StartCoroutine(OnClick_SkillOpen_Button());
			}
		}
	}
	
	/// <summary>
	/// Hides the skill label and button after a short delay; Update then shows the up button again,
	/// because the skill label is inactive.
	/// </summary>
	IEnumerator OnClick_SkillOpen_Button() {
		yield return new WaitForSeconds(0.15f);
		
		m_UIUPButton.GetComponent<motion_button>().Play();
		
		m_UISkillOpen.gameObject.SetActive(false);
		m_UISkillButton.gameObject.SetActive(false);
		
		yield return null;
	}
	
	/// <summary>
	/// Performs nPressCount + 1 level-ups, capped at 12: a press count of 4 gives 5, and 20 gives
	/// 12. Returns false on the first level-up that fails or that reaches a skill level, so the
	/// caller can stop repeating. Nothing is saved here, unlike OnClick_LevelUP.
	/// </summary>
	public bool Auto_LevelUP(int nPressCount) {

		int nCount = nPressCount+1;
		
		// 12배를 넘지 못하게
		nCount = nCount>12 ? 12:nCount;
		
		for (int i = 0; i < nCount; ++i) {
			if (LevelUP()==false) {
				return false;
			}
		}

		return true;
	}
	
	public void OnClick_LevelUP() {
		LevelUP();
		// Saves whether or not the level-up happened.
		DEF.SAVE();
	}
	
	bool LevelUP() {
		// Blocked while the skill button is showing, that is, while a skill waits to be opened.
		if (DEF.Coin >= m_LevelUpCoin && m_UISkillButton.gameObject.activeSelf == false) {
			DEF.MinusCoin(m_LevelUpCoin);
			m_Pet.LevelUP();
			DEF_Balancing_Pet.setPet_DPS(m_Pet);

			m_UPEffect = 1;
			// False once the new level reaches a skill threshold.
			return RefreshShowInfo();
		}
		return false;
	}

	/// <summary>
	/// Returns false only when the row index is at or past MAX_PET_SHOW; the other paths return
	/// true, even when they hide the row.
	/// </summary>
	public bool RefreshInfo() {
		if (m_Index >= DEF.MAX_PET_SHOW) {
			gameObject.SetActive(false);
			return false;
		}

		gameObject.SetActive(true);
		gameObject.name = m_Index.ToString();
		// Starts from the full pet layout; the branches below hide what does not apply.
		m_UIEmpty.gameObject.SetActive(false);
		m_UISkillSort.gameObject.SetActive(true);
		m_UIPetSkillIcon.gameObject.SetActive(true);
		m_UISkillOpen.gameObject.SetActive(true);
		m_UISkillButton.gameObject.SetActive(true);
		
		m_UIDPS.gameObject.SetActive(true);
		
		m_UIIcon.gameObject.SetActive(true);
		
		int nIndex = 0;
		m_Pet = null;
		// Counts only active pets. With row 2 and entries active, inactive, active, active, it
		// picks the fourth entry.
		for (int i = 0; i < DEF.gPetList.Length; ++i) {
			if (DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State == 0) {
				if (m_Index == nIndex) {
					m_Pet = DEF.gPetList[i];
					break;
				}
				nIndex ++;
			}
		}
		
		// RefreshShowInfo below needs m_Pet set, so it is reached only on this branch.
		if (m_Pet != null) {
			m_UIOpenGold.gameObject.SetActive(false);
			m_UIOpenEmble.gameObject.SetActive(false);
			
			m_UIPetSkillIcon.InitData(m_Pet);
			int skillIndex = m_UIPetSkillIcon.RefreshData(m_Pet, false);
			
			int nSort = Datamanager.getPetInfo(m_Pet.Index).SKILL_SORT;
			m_UISkillSort.text = DEF.getSkillSortText(nSort);
			m_UISkillSort.color = DEF.getSkillSortTextColor(nSort);
			return RefreshShowInfo();
		} else {
			
			// Counts active pets again to see whether every slot is filled.
			int nCount = 0;
			for (int i = 0; i < DEF.gPetList.Length; ++i) {
				if (DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State == 0) {
					nCount ++;
				}
			}
			
			m_UIOpenGold.gameObject.SetActive(false);
			m_UIOpenEmble.gameObject.SetActive(false);
			
			// When every slot is filled, the row just past the last slot becomes the slot-purchase
			// row and hides all pet widgets.
			if (nCount == DEF.gPetMaxCount && m_Index == DEF.gPetMaxCount) {
				m_UIOpenGold.gameObject.SetActive(true);
				gameObject.name = "z";
				m_UIOpenGoldCount.text = DEF_Balancing_Pet.getPetSlotOpenGold.ToString();
				m_UIOpenEmbleCount.text = DEF_String.ShowShort(DEF_Balancing_Pet.getPetSlotOpenEmble.ToString());
				m_UISkillSort.gameObject.SetActive(false);
				m_UIUPButton.gameObject.SetActive(false);
				m_UIPetSkillIcon.gameObject.SetActive(false);
				m_UISkillOpen.gameObject.SetActive(false);
				m_UISkillButton.gameObject.SetActive(false);
				m_UIDPS.gameObject.SetActive(false);
				m_UIIcon.gameObject.SetActive(false);
			} else if (DEF.gPetMaxCount > m_Index) {
				// Rows below gPetMaxCount with no pet show the empty-slot label; any other row is
				// hidden.
				m_UIEmpty.gameObject.SetActive(true);
				m_UISkillSort.gameObject.SetActive(false);
				m_UIUPButton.gameObject.SetActive(false);
				m_UIPetSkillIcon.gameObject.SetActive(false);
				m_UISkillOpen.gameObject.SetActive(false);
				m_UISkillButton.gameObject.SetActive(false);
				m_UIDPS.gameObject.SetActive(false);
				m_UIIcon.gameObject.SetActive(false);
			} else {
				gameObject.SetActive(false);
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Redraws the icon, attack and costs for m_Pet. Returns false and shows the skill button when
	/// the pet's level equals the level for the skill index reported by the icon and that index is
	/// above the pet's current skill; otherwise it hides the button and returns true.
	/// </summary>
	bool RefreshShowInfo() {
		m_UIIcon.Refresh(m_Pet, pet_icon.SHOW.PET_HAVE_LIST);
		
		int nSort = Datamanager.getPetInfo(m_Pet.Index).SKILL_SORT;
		
		int nSkillIndex = m_UIPetSkillIcon.RefreshData(m_Pet, false);
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("ATT ");
		m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Pet.getPet_ATT(m_Pet).ToString()));
		m_UIDPS.text = m_TempStr.ToString();
		
		m_LevelUpCoin = DEF_Balancing_Pet.getPet_LevelUpGold(m_Pet);
		// A level-up cost of 200 gives a skill cost of 600.
		m_SkillOpenCoin = m_LevelUpCoin * SKILL_OPEN_VALUE;
		
		m_UIUPGold.text = DEF_String.ShowShort(m_LevelUpCoin.ToString());
		m_UISkillOpen.text = DEF_String.ShowShort(m_SkillOpenCoin.ToString());
		
		m_UISkillOpen.gameObject.SetActive(false);
		m_UISkillButton.gameObject.SetActive(false);
		
		// The nSkillIndex range check keeps the SKILL_LEVEL lookup within indices 0 to 7.
		if (nSkillIndex >= 0 && nSkillIndex < 8 && m_Pet.Level == DEF.SKILL_LEVEL[nSkillIndex] && nSkillIndex > m_Pet.Skill) {
			m_UISkillOpen.gameObject.SetActive(true);
			m_UISkillButton.gameObject.SetActive(true);
			return false;
		}
		
		return true;
	}
	
	public void MoveEffect() {
		m_MoveEffect = 1;
	}

	
	public void Init(int nIndex) {
		m_Index = nIndex;

		m_PagePet = GameObject.Find("UI Root").transform.Find ("screen_game").Find ("page_pet").GetComponent<page_pet>();
		m_POPConfirm = m_PagePet.transform.Find("pop_confirm").GetComponent<pop_confirm>();
		
		m_UIIcon = transform.Find("pet_show").GetComponent<pet_icon>();
		m_UIPetSkillIcon = transform.Find("pet_skill_icon").GetComponent<pet_skill_icon>();
		m_UIDPS = transform.Find("attck_state").GetComponent<UILabel>();
		m_UIOpenGold = transform.Find("button_open").GetComponent<UISprite>();
		m_UIOpenEmble = transform.Find("button_open_emble").GetComponent<UISprite>();
		m_UIUPButton = transform.Find("up_button").GetComponent<UISprite>();
		m_UIUPGold = m_UIUPButton.transform.Find("up_coin").GetComponent<UILabel>();
		m_UISkillButton = transform.Find("skill_button").GetComponent<UISprite>();
		m_UISkillOpen = m_UISkillButton.transform.Find("skill_coin").GetComponent<UILabel>();
		
		m_UIOpenGoldCount = m_UIOpenGold.transform.Find("count").GetComponent<UILabel>();
		m_UIOpenEmbleCount = m_UIOpenEmble.transform.Find("count").GetComponent<UILabel>();
		
		m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
		m_UIEmpty = transform.Find("empty").GetComponent<UILabel>();
		m_UISkillSort = m_UIIcon.transform.Find("sort").GetComponent<UILabel>();

		m_POP = GameObject.Find("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop>();

		
		m_UIPetSkillIcon.Init();
	}
	
	void Update() {
		Confirm();
		
		UpEffect();
		
		// Only one of the up button and the skill button is shown, and each is dimmed when coin is
		// short of its cost.
		if (m_Pet != null) {
			if (m_UISkillOpen.gameObject.activeSelf) {
				if (m_UIUPGold.gameObject.activeSelf) {
					m_UIUPGold.gameObject.SetActive(false);
				}
				if (m_UIUPButton.gameObject.activeSelf) {
					m_UIUPButton.gameObject.SetActive(false);
				}
				
				// The alpha checks write a new value only when it changes between 0.2 and 1.
				if (m_SkillOpenCoin > DEF.Coin) {
					if (m_UISkillButton.alpha > 0.2f) {
						m_UISkillButton.alpha = 0.2f;
					}
				} else {
					if (m_UISkillButton.alpha < 1.0f) {
						m_UISkillButton.alpha = 1.0f;
					}
				}
			} else {
				if (m_UIUPGold.gameObject.activeSelf == false) {                    
					m_UIUPGold.gameObject.SetActive(true);
				}
				if (m_UIUPButton.gameObject.activeSelf == false) {
					m_UIUPButton.gameObject.SetActive(true);
				}
				
				if (m_LevelUpCoin > DEF.Coin) {
					if (m_UIUPButton.alpha > 0.2f) {
						m_UIUPButton.alpha = 0.2f;
					}
				} else {
					if (m_UIUPButton.alpha < 1.0f) {
						m_UIUPButton.alpha = 1.0f;
					}
				}
			}
		} else {
			if (m_UIUPGold.gameObject.activeSelf) {
				m_UIUPGold.gameObject.SetActive(false);
			}
			if (m_UIUPButton.gameObject.activeSelf) {
				m_UIUPButton.gameObject.SetActive(false);
			}
			if (m_UISkillOpen.gameObject.activeSelf) {
				m_UISkillOpen.gameObject.SetActive(false);
			}
			if (m_UISkillButton.gameObject.activeSelf) {
				m_UISkillButton.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Runs for nine frames after a level-up or skill-up.
	/// </summary>
	void UpEffect() {
		if (m_UPEffect > 0) {
			m_UPEffect++;
			
			m_UIEffect.gameObject.SetActive(true);
			
			// The counter runs from 2 to 10, so alpha falls from 0.16 to 0.0; at 10 alpha resets
			// to 1 and the sprite is hidden.
			m_UIEffect.alpha = 0.2f - m_UPEffect * 0.02f;
			
			if (m_UPEffect == 10) {
				m_UPEffect = 0;
				
				m_UIEffect.alpha = 1.0f;
				m_UIEffect.gameObject.SetActive(false);
			}
		}
	}
	
	//--------------------------
	
	void UpdateMoveEffect () {
		if (m_MoveEffect > 0) {
			m_MoveEffect ++;
			int nX = 0;
			
			if (m_MoveEffect == 2) {
				nX = 5;
			} else
			if (m_MoveEffect == 3) {
				nX = 4;
			} else
			if (m_MoveEffect == 4) {
				nX = 3;
			} else
			if (m_MoveEffect == 5) {
				nX = 2;
			} else
			if (m_MoveEffect == 6) {
				nX = 1;
			} else
			if (m_MoveEffect == 7) {
				nX = 0;
				m_MoveEffect = 0;
			}
			
			m_TempVec = transform.localPosition;
			m_TempVec.x = nX;
			transform.localPosition = m_TempVec;
		}
	}
	
	//--------------------------
	
	
	void Confirm() {
		// On OK, gPetMaxCount goes up by one and is saved. This row is then redrawn as an empty
		// slot, and the page list is rebuilt so that the next row can become the purchase row.
		if (m_WaitConfirm) {
			if (m_POPConfirm.IsOK()) {
				m_POPConfirm.UseItem();
				m_WaitConfirm = false;
				DEF.gPetMaxCount ++;
				DEF.SAVE();

				m_UIEmpty.gameObject.SetActive(true);
				m_UIOpenGold.gameObject.SetActive(false);
				m_UIOpenEmble.gameObject.SetActive(false);
				
				RefreshInfo();
				m_PagePet.ListRefresh();
				MyIgaw.Log_Retention("cash_pet_slot_open");
			} else if (m_POPConfirm.IsCancel()) {
				m_WaitConfirm = false;
			}
		}
	}
}
