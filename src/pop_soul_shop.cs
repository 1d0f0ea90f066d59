/*
 * Runs a shop popup with three purchases: a stone gatcha paid in cash, and weapon gatchas of sword
 * or defense sort, the small one paid in cash and the big one in soul. Each First_Gatcha button
 * stores the chosen purchase, sort and price in shared fields and shows a confirmation popup;
 * OnClick_Confirm then dispatches on the stored choice and hides it. Purchase methods check the
 * DEF balance, pass a negative amount to UseCash or UseSoul, bump a DEF counter and open a result
 * popup, or an alert when funds are short. Init must run first, since every other method uses the
 * objects it looks up.
 */
using UnityEngine;
using System;
public class pop_soul_shop : MonoBehaviour {

	pop m_POP;
	motion_pop m_UIPOP;
	pop_hero_soulweapon m_UIBase;

	pop_soul_gatcha_weapon m_POPGatchaWeapon;
	pop_soul_gatcha_ring m_POPGatchaRing;
	pop_gatcha_stone m_POPStoneGatcha;

	UILabel m_UICash;
	UILabel m_UISoul;
	UILabel m_Tilte;
	UISprite m_UITilteIcon;

	GameObject m_POPShopConfirm;
	UILabel m_UIConfirmCash;
	UILabel m_UIConfirmSoul;

	UISprite m_UIIconCash;
	UISprite m_UIIconSoul;

	public void Open() {
		gameObject.SetActive(true);
	}
	/// <summary>
	/// Refreshes the owning soul weapon screen on close so it shows what was bought here.
	/// </summary>
	public void Close() {
		gameObject.SetActive(false);
		m_UIBase.Refresh();
	}


	/// <summary>
	/// Which purchase OnClick_Confirm performs: 0 stone, 1 small weapon, 2 big weapon; at -1
	/// Confirm does nothing.
	/// </summary>
	int m_Gatcha = -1;
	int m_Sort = 1;

	effect_soul_box[] m_UIBox = new effect_soul_box[4];
	/// <summary>
	/// Price shared between the confirmation label and the purchase; the big weapon paths charge it
	/// in soul rather than cash.
	/// </summary>
	int m_Cash = 3000;
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	public void OnClick_First_Gatcha_Close() {
		m_POPShopConfirm.gameObject.SetActive(false);
	}
	public void OnClick_First_Gatcha_Plus() {
		// m_Cash is left untouched here because the stone gatcha always charges a fixed 1000.
		m_Gatcha =0;
		m_POPShopConfirm.gameObject.SetActive(true);
		m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
		m_UIConfirmCash.gameObject.SetActive(true);
		m_UIConfirmSoul.gameObject.SetActive(false);
		m_UIConfirmCash.text = "1000";
	}
	public void OnClick_First_Gatcha_Defense_Small() {
		m_Sort = 1;
		m_Gatcha =1;
		m_Cash = 2000;
		m_POPShopConfirm.gameObject.SetActive(true);
		m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
		m_UIConfirmCash.gameObject.SetActive(true);
		m_UIConfirmSoul.gameObject.SetActive(false);
		m_UIConfirmCash.text = m_Cash.ToString();
	}
	public void OnClick_First_Gatcha_Defense_Big() {
		m_Sort = 1;
		m_Gatcha =2;
		m_Cash = 2000;
		m_POPShopConfirm.gameObject.SetActive(true);
		m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
		// The big gatchas show the soul label instead of the cash label, since they charge soul.
		m_UIConfirmCash.gameObject.SetActive(false);
		m_UIConfirmSoul.gameObject.SetActive(true);
		m_UIConfirmSoul.text = m_Cash.ToString();
	}
	public void OnClick_First_Gatcha_Sword_Small() {
		m_Sort = 0;
		m_Gatcha =1;
		m_Cash = 3000;
		m_POPShopConfirm.gameObject.SetActive(true);
		m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
		m_UIConfirmCash.gameObject.SetActive(true);
		m_UIConfirmSoul.gameObject.SetActive(false);
		m_UIConfirmCash.text = m_Cash.ToString();
	}
	public void OnClick_First_Gatcha_Sword_Big() {
		m_Sort = 0;
		m_Gatcha =2;
		m_Cash = 3000;
		m_POPShopConfirm.gameObject.SetActive(true);
		m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
		m_UIConfirmCash.gameObject.SetActive(false);
		m_UIConfirmSoul.gameObject.SetActive(true);
		m_UIConfirmSoul.text = m_Cash.ToString();
	}
	public void OnClick_Confirm() {
		if(m_Gatcha == 0) {
			OnClick_Gatcha_Plus();
			OnClick_First_Gatcha_Close();
		} else if(m_Gatcha == 1) {
			OnClick_Gatcha_Weapon_Small();
			OnClick_First_Gatcha_Close();
		} else if(m_Gatcha == 2) {
			OnClick_Gatcha_Weapon_Big();
			OnClick_First_Gatcha_Close();
		}
	}
	public void OnClick_Gatcha_Plus() {
		if(DEF.Cash >= 1000) {
			DEF.UseCash(-1000);

			// Rolls 0 to 9999; below 8000 (80%) the reward is 10*(n%4+3), from 30 to 60, otherwise
			// 10*(n%8+3), from 30 to 100. Example: n=8005 gives 8005%8=5, so 10*8=80; n=7 gives
			// 7%4=3, so 60.
			int n = UnityEngine.Random.Range(0,10000);

			if(n < 8000) {
				n = 10*(n%4+3);
			} else {
				n = 10*(n%8+3);
			}

			DEF.gSoulItemPlus += n;
			DEF.gSoulStoneGatcha++;

			DEF.SAVE();

			// The result popup is given the amount actually added.
			m_POPStoneGatcha.Open(n);

		} else {
			m_POP.Open("alert_less_cash");
		}
	}

	public void OnClick_Gatcha_Weapon_Small() {

		long nCount = 0;
		// Sums the soul weapons held across the five kinds; a purchase is refused once the total
		// exceeds 500.
		nCount = DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count + DEF.SoulWeaponList(DEF.SoulWeapon.ARMOR).Count + DEF.SoulWeaponList(DEF.SoulWeapon.HELMET).Count + DEF.SoulWeaponList(DEF.SoulWeapon.SHIELD).Count + DEF.SoulWeaponList(DEF.SoulWeapon.WING).Count;

		if(nCount > 500) {
			m_POP.Open("alert_over_weapon");
		} else {
			if(DEF.Cash >= m_Cash) {
				DEF.UseCash(-m_Cash);
				
				DEF.gSoulCashGatcha++;
				
				// The small purchase opens the gatcha with false as first argument, the big one
				// with true; m_Sort is cast to the weapon kind (0 for sword, 1 for the defense
				// buttons).
				m_POPGatchaWeapon.Open(false,false,(DEF.SoulWeapon)m_Sort);
				
				DEF.SAVE();
				// Reports the purchase price to analytics through a scene object found by name
				// each call.
				UnityEngine.GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Gatcha","Small", m_Cash.ToString(), m_Cash);
			} else {
				m_POP.Open("alert_less_cash");
			}
		}
	}
	public void OnClick_Gatcha_Weapon_Big() {
		if(DEF.Soul >= m_Cash) {
			DEF.UseSoul(-m_Cash);

			DEF.gSoulSoulGatcha++;
			
			m_POPGatchaWeapon.Open(true,false,(DEF.SoulWeapon)m_Sort);

			UnityEngine.GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Gatcha","Big", m_Cash.ToString(), m_Cash);
		} else {
			m_POP.Open("alert_less_soul");
		}
	}

	public void Init(pop_hero_soulweapon nPOP) {
		// Shared alert popup used for the insufficient funds and weapon limit messages.
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIBase = nPOP;
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		
		m_POPGatchaWeapon = transform.Find("pop_soul_gatcha_weapon").GetComponent<pop_soul_gatcha_weapon>();
		m_POPGatchaWeapon.Init(this);

		m_POPGatchaRing = transform.Find("pop_soul_gatcha_ring").GetComponent<pop_soul_gatcha_ring>();
		m_POPGatchaRing.Init();

		m_UIBox[0] = m_UIPOP.transform.Find("treasure_1").GetComponent<effect_soul_box>();
		m_UIBox[1] = m_UIPOP.transform.Find("treasure_2").GetComponent<effect_soul_box>();
		m_UIBox[2] = m_UIPOP.transform.Find("treasure_3").GetComponent<effect_soul_box>();
		m_UIBox[3] = m_UIPOP.transform.Find("treasure_4").GetComponent<effect_soul_box>();
		for(int i=0;i<m_UIBox.Length;i++) {
			// Each treasure box gets its index 0 to 3 and this shop.
			m_UIBox[i].Init(i,gameObject.GetComponent<pop_soul_shop>());
		}
		m_Tilte = transform.Find("pop").Find("title").Find("title").GetComponent<UILabel>();
		m_UITilteIcon = transform.Find("pop").Find("title").Find("icon").GetComponent<UISprite>();
		m_UICash = transform.Find("pop").Find("package_cash").Find("button").Find("soul").GetComponent<UILabel>();
		m_UISoul = transform.Find("pop").Find("package_soul").Find("button").Find("soul").GetComponent<UILabel>();
		m_POPStoneGatcha = transform.Find("pop_gatcha_stone").GetComponent<pop_gatcha_stone>();
		m_POPStoneGatcha.Init();

		m_POPShopConfirm = transform.Find("pop_shop_confirm").gameObject;
		m_UIConfirmCash = m_POPShopConfirm.transform.Find("pop").Find("button_cash").Find("cash").GetComponent<UILabel>();
		m_UIConfirmSoul = m_POPShopConfirm.transform.Find("pop").Find("button_cash").Find("soul").GetComponent<UILabel>();

		// The three spinning effect sprites that Update rotates; the array is filled here, so
		// Update fails before Init.
		m_UIEffect[0] = transform.Find("pop").Find("package_stone").Find("icon").Find("effect").GetComponent<UISprite>();
		m_UIEffect[1] = transform.Find("pop").Find("package_cash").Find("icon").Find("effect").GetComponent<UISprite>();
		m_UIEffect[2] = transform.Find("pop").Find("package_soul").Find("icon").Find("effect").GetComponent<UISprite>();

		m_UIIconCash = transform.Find("pop").Find("package_cash").Find("icon").GetComponent<UISprite>();
		m_UIIconSoul = transform.Find("pop").Find("package_soul").Find("icon").GetComponent<UISprite>();
	}
	UISprite[] m_UIEffect = new UISprite[3];
	Vector3 m_TempVec = new Vector3();
	void Update () {

		for(int i=0;i<m_UIEffect.Length;i++) {
			m_TempVec = m_UIEffect[i].transform.eulerAngles;
			// Active effects turn 1 degree per frame, inactive ones 0.3; the rate is per frame, so
			// at 60 frames a second an active one turns 60 degrees a second.
			if(m_UIEffect[i].gameObject.activeSelf) {
				m_TempVec.z -= 1;	
			} else {
				m_TempVec.z -= 0.3f;
			}
			m_UIEffect[i].transform.eulerAngles = m_TempVec;
		}
		
	}
}
