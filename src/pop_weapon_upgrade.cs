/*
 * Runs the popup for upgrading the chosen weapon slot with coins. It shows the current and next
 * level side by side, charges the coin price and plays a frame-counted reveal animation. The new
 * level is only written when the popup is closed. Open sets the slot and fills the labels through
 * RefreshInfo. Update then drives two counters: m_OpenTimer for the opening scale bounce, during
 * which clicks are ignored, and m_UpgradeTimer for the reveal, during which closing and the back
 * key are blocked. OnClick_UpgradeCoin deducts the price and starts the reveal. OnClick_Close
 * saves the level, refreshes the hero and field pages and hides the popup after a short delay.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using ScottGarland;

public class pop_weapon_upgrade : MonoBehaviour {
	/// <summary>
	/// Guard set at the start of OnClick_UpgradeCoin and cleared again by OnClick_Upgrade_Button,
	/// or right away when coins are short.
	/// </summary>
	bool m_TouchUpgrade = false;	
	DEF.WEAPON m_Weapon;
	
	UISprite m_UIItemChange;
	UILabel m_UIItemChangePercent;
	UILabel m_UIItemChangePlus;
	UISprite m_UIItemChangeOK;
	UILabel m_UIItemChangeName;

	UISprite m_UIItem;
	UISprite m_UIItemAfter;
	UILabel m_UIItemName;
	UILabel m_UIItemAfterName;
	UILabel m_UIItemPercent;
	UILabel m_UIItemPlus;
	UILabel m_UIItemAfterPercent;
	UILabel m_UIItemAfterPlus;	
	UILabel m_UICash;
	UILabel m_UICoin;
	UISprite m_UIItemEffect;
	UILabel m_UITitle;
	UISprite m_UIPOP;
	motion_button m_UICloseButton;
	UISprite m_UIClose;	
	UIPanel m_POPMax;
	
	pop m_POP;
	pop_jewel m_PopJewel;

	page_field m_PageField;
	page_hero m_PageHero;

	/// <summary>
	/// Coin price of the next level, loaded by RefreshInfo. It is compared with DEF.Coin both when
	/// buying and every frame to dim the price label.
	/// </summary>
	BigInteger	m_Coin;
	/// <summary>
	/// One builder shared by every method for sprite names, labels and log keys. Each use clears it
	/// first with Remove(0, Length), so no earlier text is carried into the next string.
	/// </summary>
	StringBuilder m_TempStr = new StringBuilder();

	int m_Cash = 0;
	/// <summary>
	/// Reveal frame counter: 0 means idle. Weapon_Upgrade sets it to 1, and Update advances it each
	/// frame until it resets to 0 after frame 140. While it is non-zero, both close handlers refuse
	/// to act.
	/// </summary>
	int m_UpgradeTimer;
	/// <summary>
	/// Stops OnClick_Close from committing the level twice while its delayed hide coroutine is
	/// pending; Open resets it.
	/// </summary>
	bool m_Closing = false;

	Vector3 m_TempVec;
	
	/// <summary>
	/// Opening bounce frame counter. While it is non-zero, every click handler returns at once,
	/// until UpdateOpen sets it back to 0.
	/// </summary>
	int m_OpenTimer = 0;

	private void OnClick_Upgrade_Button()
	{			
		m_TouchUpgrade = false;
		Weapon_Upgrade();		
	}

	public void OnClick_UpgradeCoin()
	{
		// Taps are ignored while the opening bounce is still playing.
		if(m_OpenTimer > 0)
			return;
		if(m_TouchUpgrade)
			return;
		
		m_TouchUpgrade = true;		
		// Coins are deducted only when affordable and no reveal is running. The stored level is
		// not changed here; that happens in OnClick_Close.
		if(DEF.Coin >= m_Coin)
		{
			if(m_UpgradeTimer == 0)
			{
				DEF.MinusCoin(m_Coin);
				OnClick_Upgrade_Button();
			}			
		}
		else
		{
			m_TouchUpgrade = false;
		}		
	}

	private void Weapon_Upgrade()
	{
		// Setting 1 lets Update pick the reveal up on the next frame. The close button is hidden
		// so the popup cannot be dismissed mid-animation.
		m_UpgradeTimer = 1;
		m_UIClose.gameObject.SetActive(false);
								
		m_TempStr.Remove(0, m_TempStr.Length);		
		// Level after the upgrade. Example: current plus 3 gives nTarget 4; gBestSword stays at 6
		// if it is already 6, otherwise it becomes 4.
		int nTarget = DEF.GetHeroWeaponPlus(m_Weapon) + 1;
		    
		if(m_Weapon == DEF.WEAPON.SWORD)
		{
			DEF.gBestSword = DEF.gBestSword > nTarget ? DEF.gBestSword : nTarget;
			m_TempStr.Append("log_hero_sword_up_");
		}
		else if(m_Weapon == DEF.WEAPON.NECKLESS)
		{
			DEF.gBestNeckless = DEF.gBestNeckless > nTarget ? DEF.gBestNeckless : nTarget;
			m_TempStr.Append("log_hero_neckless_up_");
		}
		else if(m_Weapon == DEF.WEAPON.DEFENCE)
		{
			DEF.gBestDefense = DEF.gBestDefense > nTarget ? DEF.gBestDefense : nTarget;
			m_TempStr.Append("log_hero_defense_up_");
		}
		// The key ends with the level before the upgrade, because DEF still holds the old value
		// here, e.g. "log_hero_sword_up_3" for 3 to 4.
		m_TempStr.Append( DEF.GetHeroWeaponPlus(m_Weapon).ToString());
		
		MyIgaw.Log_Retention(m_TempStr.ToString());
	}
			
	public void Open(DEF.WEAPON nWeapon)
	{		
		// m_Weapon must be set before RefreshInfo reads it. Setting m_OpenTimer to 1 afterwards
		// starts the bounce and blocks input until it ends.
		m_Weapon = nWeapon;
		gameObject.SetActive(true);
		RefreshInfo();
		m_OpenTimer = 1;
		m_UpgradeTimer = 0;			
		m_Closing = false;
	}
	
	/// <summary>
	/// Hides the popup without changing any level. Update calls this for the back key when the
	/// change card is not showing.
	/// </summary>
	public void OnClick_JustClose()
	{
		if(m_OpenTimer > 0)
			return;
		
		if(m_UpgradeTimer == 0)
		{
			this.gameObject.SetActive(false);
		}
	}
	
	public void OnClick_Close()
	{			
		if(m_OpenTimer > 0)
			return;
		
		// Commits only once the reveal has finished and no close is already pending.
		if(m_UpgradeTimer == 0 && !m_Closing)
		{
			m_Closing = true;
			// One above the stored value, which is the same level the reveal displayed.
			int nTarget = DEF.GetHeroWeaponPlus(m_Weapon) + 1;
			if(m_Weapon == DEF.WEAPON.SWORD)	page_hero.gSword = nTarget;
		
			m_PageHero.RefreshSwordFocus(nTarget);

			// Stored and saved before the hero page and field costume are refreshed, so both read
			// the new level.
			DEF.SetHeroWeaponPlus(m_Weapon, nTarget);		
			DEF.SAVE();
			
			m_PageHero.RefreshInfo();		
			m_PageField.ChangeCostume();
			
			DEF.gWeaponUpCount++;			
			// Reports at every tenth upgrade up to 100: counts 10, 20 and so on up to 100 send
			// "10_weapon" through "100_weapon" with 100; count 110 sends nothing.
			if( DEF.gWeaponUpCount % 10 == 0 && DEF.gWeaponUpCount <= 100)
			{
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append( DEF.gWeaponUpCount.ToString() );
				m_TempStr.Append ("_weapon");
				MyGameCenter.GetInstance().ReportProgress(m_TempStr.ToString(), 100);
			}
			
			StartCoroutine( OnClick_Close_Button() );
		}
	}
	
	/// <summary>
	/// Waits 0.15 s, fires the sword event only for the sword, then deactivates. Deactivation comes
	/// last because it stops coroutines running on this object.
	/// </summary>
	private IEnumerator OnClick_Close_Button() 
	{
		yield return new WaitForSeconds(0.15f);
		
		if(m_Weapon == DEF.WEAPON.SWORD)
			DEF_EVENT.DoEvent(DEF_EVENT.EVENT.SWORD);		
			
		gameObject.SetActive(false);		
		yield return null;
    }

	void Awake () 
	{		
		// Every reference is fetched by a fixed hierarchy path, so the scene's object names must
		// match these strings.
		m_POP = GameObject.Find ("UI Root").transform.Find ("Camera").Find("pop").GetComponent<pop>();
		m_PageField = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_field").GetComponent<page_field>();
		m_PageHero = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_hero").GetComponent<page_hero>();
		m_PopJewel = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("pop_jewel").GetComponent<pop_jewel>();
				
		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		m_UIItemChange = transform.Find("pop").Find("change").Find("item_change").GetComponent<UISprite>();
		m_UIItem = transform.Find("pop").Find("item_before").GetComponent<UISprite>();
		m_UIItemAfter = transform.Find("pop").Find("item_after").GetComponent<UISprite>();
		m_UIItemName = m_UIItem.transform.Find("name").GetComponent<UILabel>();
		m_UIItemAfterName = m_UIItemAfter.transform.Find("name").GetComponent<UILabel>();
		m_UIItemPercent = m_UIItem.transform.Find("percent").GetComponent<UILabel>();
		m_UIItemPlus = m_UIItem.transform.Find("plus").GetComponent<UILabel>();
		m_UIItemAfterPercent = m_UIItemAfter.transform.Find("percent").GetComponent<UILabel>();
		m_UIItemAfterPlus = m_UIItemAfter.transform.Find("plus").GetComponent<UILabel>();
		
		m_UIItemChangePercent = m_UIItemChange.transform.Find("percent").GetComponent<UILabel>();		
		m_UIItemChangeName = m_UIItemChange.transform.Find("name").GetComponent<UILabel>();
		m_UIItemChangePlus = m_UIItemChange.transform.Find("plus").GetComponent<UILabel>();
		m_UIItemChangeOK = m_UIItemChange.transform.Find("button_ok").GetComponent<UISprite>();
		
		m_UITitle = transform.Find("pop").Find("first_title").GetComponent<UILabel>();		
		m_UICash = transform.Find("pop").Find("cash").GetComponent<UILabel>();
		m_UICoin = transform.Find("pop").Find("coin").GetComponent<UILabel>();
		
		// The close button's motion_button sits on the same button_ok object as m_UIItemChangeOK.
		m_UICloseButton = m_UIItemChange.transform.Find("button_ok").GetComponent<motion_button>();
		
		m_UIClose = m_UIPOP.transform.Find("close").GetComponent<UISprite>();
		
		m_POPMax = transform.Find("pop_max").GetComponent<UIPanel>();
		
		m_UIItemEffect = m_UIItemChange.transform.Find("effect").GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The opening bounce and price dimming run every frame, even while a reveal is playing.
		UpdateOpen();
		DrawBuyButtonInfo();
					
		// Reveal timeline in frames: 2 swaps to the change card showing the old item, 21 to 59
		// shakes it, 60 recentres it, 65 reveals the new item, 61 onward fades the effect, 110 to
		// 140 raises the card, and after 140 the OK button appears.
		if(m_UpgradeTimer > 0)
		{
			m_UpgradeTimer++;
			if(m_UpgradeTimer == 2)
			{
				// Frame 2: the card shows the current item (sprite number plus+1) at y 25, with
				// its stats, the OK button, prices and the comparison hidden.
				int nWeaponPlus = DEF.GetHeroWeaponPlus(m_Weapon);				
				m_TempStr.Remove(0, m_TempStr.Length);

				if(m_Weapon == DEF.WEAPON.SWORD)
					m_TempStr.Append("w_sword_");
				else if(m_Weapon == DEF.WEAPON.NECKLESS)
					m_TempStr.Append("neckless_");
				else if(m_Weapon == DEF.WEAPON.DEFENCE)
					m_TempStr.Append("defense_");
				
				m_TempStr.Append(nWeaponPlus+1);

				m_UIItemChange.spriteName = m_TempStr.ToString();
				m_UIItemChangeName.text  = DEF_Balancing_Weapon.getName(m_Weapon, nWeaponPlus);								
				m_TempVec.Set(0, 25f, 0);
				m_UIItemChange.transform.localPosition = m_TempVec;
				
				m_UIItemChangePercent.gameObject.SetActive(false);
				m_UIItemChangePlus.gameObject.SetActive(false);
				m_UIItemChangeOK.gameObject.SetActive(false);
								
				m_UICash.gameObject.SetActive(false);
				m_UICoin.gameObject.SetActive(false);
				
				m_UIItemChange.gameObject.SetActive(true);
				m_UIItem.gameObject.SetActive(false);
				m_UIItemAfter.gameObject.SetActive(false);
				m_UITitle.gameObject.SetActive(false);
			}
			else if(m_UpgradeTimer > 20 && m_UpgradeTimer < 60)
			{
				// Shake: x is -2 on even frames and 2 on odd frames, 39 frames in all.
				m_TempVec = m_UIItemChange.transform.localPosition;
				if(m_UpgradeTimer % 2 == 0)					
					m_TempVec.x = -2;
				else
					m_TempVec.x = 2;
				m_UIItemChange.transform.localPosition = m_TempVec;
			}
			else if(m_UpgradeTimer == 60)
			{
				m_TempVec = m_UIItemChange.transform.localPosition;
				m_TempVec.x = 0;				
				m_UIItemChange.transform.localPosition = m_TempVec;
			}
			else if(m_UpgradeTimer == 65)
			{
				m_UIItemChangePercent.gameObject.SetActive(true);
				m_UIItemChangePlus.gameObject.SetActive(true);
				
				// Frame 65: sprite numbers are one-based, so plus 3 gives target 4, sprite
				// "w_sword_5" and label "LV.5".
				int nWeaponPlus = DEF.GetHeroWeaponPlus(m_Weapon);
				int nWeaponPlusTarget = nWeaponPlus+1;
					
				m_TempStr.Remove(0, m_TempStr.Length);
				if(m_Weapon == DEF.WEAPON.SWORD)
					m_TempStr.Append("w_sword_");
				else if(m_Weapon == DEF.WEAPON.NECKLESS)
					m_TempStr.Append("neckless_");
				else if(m_Weapon == DEF.WEAPON.DEFENCE)
					m_TempStr.Append("defense_");				
				m_TempStr.Append(nWeaponPlusTarget+1);
				m_UIItemChange.spriteName = m_TempStr.ToString();
				
				m_UIItemChangeName.text  = DEF_Balancing_Weapon.getName(m_Weapon, nWeaponPlus+1);								
				
				m_TempStr.Remove(0, m_TempStr.Length);
				if(m_Weapon == DEF.WEAPON.SWORD)
				{
					m_TempStr.Append(GLOBAL.WORD_ATTACK_POWER);
					m_TempStr.Append("\n");
					m_TempStr.Append ( DEF_String.ShowShort(DEF_Balancing_Weapon.getSwordATT(nWeaponPlusTarget).ToString()));
				}
				else if(m_Weapon == DEF.WEAPON.NECKLESS)
				{
					m_TempStr.Append(GLOBAL.WORD_ATTACK_SPD);
					m_TempStr.Append("\n+");
					m_TempStr.Append( DEF_Balancing_Weapon.getSPDString(nWeaponPlusTarget) );
					m_TempStr.Append("%");
				}
				else if(m_Weapon == DEF.WEAPON.DEFENCE)
				{
					m_TempStr.Append(GLOBAL.WORD_DUNGEON_TIME);
					m_TempStr.Append("\n");
					m_TempStr.Append( DEF_String.ShowShort(DEF_Balancing_Weapon.getDefenseDEF(nWeaponPlusTarget).ToString()));		
					m_TempStr.Append("%");
				}				
				m_UIItemChangePercent.text = m_TempStr.ToString();
				
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("LV.");
				m_TempStr.Append(nWeaponPlusTarget+1);
				m_UIItemChangePlus.text = m_TempStr.ToString();
			}
			
			if(m_UpgradeTimer > 60)
			{
				m_UIItemEffect.color = UG.COLOR(255,255,255);
				// Alpha is 0.98 at frame 61, 0.5 at 85 and 0 at 110, and keeps going below zero
				// afterwards.
				float alpha = 1 - 0.02f*(m_UpgradeTimer-60);
				m_UIItemEffect.alpha = alpha;
								
				// Frames 110 to 140 raise the card 2 units each, 31 frames or 62 units. At 141 the
				// counter resets to 0, which allows closing again, and OK appears.
				if(m_UpgradeTimer >= 60+50)
				{
					if(m_UpgradeTimer <= 60+80)
					{
						m_TempVec = m_UIItemChange.transform.localPosition;
						m_TempVec.y += 2f;
						m_UIItemChange.transform.localPosition = m_TempVec;
					}
					else
					{
						m_UpgradeTimer = 0;
						m_UIItemChangeOK.gameObject.SetActive(true);
					}
				}
			}
			
			// Back key presses are consumed and ignored during the reveal.
			DEF.gBACKKEY = false;
		}
		else
		{
			if(DEF.gBACKKEY)
			{
				// After a reveal the change card is still visible, so the back key commits through
				// OnClick_Close; otherwise it only hides.
				if(m_UIItemChange.gameObject.activeSelf)
				{
					OnClick_Close();
				}
				else
				{
					OnClick_JustClose();
				}
				DEF.gBACKKEY = false;
			}
		}
	}
			
	/// <summary>
	/// Levels are shown one-based: stored plus N appears as "LV.N+1" with sprite N+1, and the next
	/// level as N+2.
	/// </summary>
	private void RefreshInfo()
	{					
		m_POPMax.gameObject.SetActive(false);
		int nWeaponPlus = DEF.GetHeroWeaponPlus(m_Weapon);
		
		// Example: with MAX 30 and plus 29, 30 >= 30, so only the max panel shows. The prices are
		// not reloaded, and m_Coin keeps its earlier value.
		if(nWeaponPlus+1 >= DEF_Balancing_Weapon.MAX(m_Weapon))
		{
			m_POPMax.gameObject.SetActive(true);
			m_UIItemChange.gameObject.SetActive(false);
			m_UICoin.gameObject.SetActive(false);
			return;
		}

		// m_Cash is only displayed; buying is checked against m_Coin.
		m_Cash = DEF_Balancing_Weapon.getWeapon_UpCash(m_Weapon);
		m_UICash.text = DEF_String.ShowShort( m_Cash.ToString());

		m_Coin = DEF_Balancing_Weapon.getWeapon_UpGold(m_Weapon);	
		m_UICoin.text = DEF_String.ShowShort(m_Coin.ToString());
		
		m_UICoin.gameObject.SetActive(true);
		
		m_UIItemChange.gameObject.SetActive(false);
		m_UIItem.gameObject.SetActive(true);
		m_UIItemAfter.gameObject.SetActive(true);
		m_UITitle.gameObject.SetActive(true);
		m_UIClose.gameObject.SetActive(true);

		// The effect starts invisible; the reveal sets its alpha from frame 61 on.
		m_UIItemEffect.alpha = 0;		
		
		m_TempStr.Remove(0, m_TempStr.Length);		
		if(m_Weapon == DEF.WEAPON.SWORD)
			m_TempStr.Append("w_sword_");
		else if(m_Weapon == DEF.WEAPON.NECKLESS)
			m_TempStr.Append("neckless_");
		else if(m_Weapon == DEF.WEAPON.DEFENCE)
			m_TempStr.Append("defense_");		
		m_TempStr.Append(nWeaponPlus+1);

		m_UIItem.spriteName = m_TempStr.ToString();
		m_UIItemName.text  = DEF_Balancing_Weapon.getName(m_Weapon, nWeaponPlus);
				
		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_Weapon == DEF.WEAPON.SWORD)
		{
			m_TempStr.Append(GLOBAL.WORD_ATTACK_POWER);
			m_TempStr.Append("\n");
			m_TempStr.Append( DEF_String.ShowShort(DEF_Balancing_Weapon.getSwordATT(nWeaponPlus).ToString()));		
		}
		else if(m_Weapon == DEF.WEAPON.NECKLESS)
		{
			m_TempStr.Append(GLOBAL.WORD_ATTACK_SPD);
			m_TempStr.Append("\n+");
			m_TempStr.Append( DEF_Balancing_Weapon.getSPDString(nWeaponPlus));		
			m_TempStr.Append("%");
		}
		else if(m_Weapon == DEF.WEAPON.DEFENCE)
		{			
			m_TempStr.Append(GLOBAL.WORD_DUNGEON_TIME);
			m_TempStr.Append("\n");
			m_TempStr.Append( DEF_String.ShowShort(DEF_Balancing_Weapon.getDefenseDEF(nWeaponPlus).ToString()));		
			m_TempStr.Append("%");
		}
		
		m_UIItemPercent.text = m_TempStr.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(nWeaponPlus+1);
		m_UIItemPlus.text = m_TempStr.ToString();
							
		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_Weapon == DEF.WEAPON.SWORD)
			m_TempStr.Append("w_sword_");
		else if(m_Weapon == DEF.WEAPON.NECKLESS)
			m_TempStr.Append("neckless_");
		else if(m_Weapon == DEF.WEAPON.DEFENCE)
			m_TempStr.Append("defense_");						
		m_TempStr.Append(nWeaponPlus+2);
		m_UIItemAfter.spriteName = m_TempStr.ToString();
		
		m_UIItemAfterName.text  = DEF_Balancing_Weapon.getName(m_Weapon, nWeaponPlus+1);		

		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_Weapon == DEF.WEAPON.SWORD)
		{
			m_TempStr.Append(GLOBAL.WORD_ATTACK_POWER);
			m_TempStr.Append("\n");
			m_TempStr.Append( DEF_String.ShowShort(DEF_Balancing_Weapon.getSwordATT(nWeaponPlus+1).ToString()));		
		}
		else if(m_Weapon == DEF.WEAPON.NECKLESS)
		{
			m_TempStr.Append(GLOBAL.WORD_ATTACK_SPD);
			m_TempStr.Append("\n+");
			m_TempStr.Append( DEF_Balancing_Weapon.getSPDString(nWeaponPlus+1) );		
			m_TempStr.Append("%");
		}
		else if(m_Weapon == DEF.WEAPON.DEFENCE)
		{
			m_TempStr.Append(GLOBAL.WORD_DUNGEON_TIME);
			m_TempStr.Append("\n");
			m_TempStr.Append( DEF_String.ShowShort(DEF_Balancing_Weapon.getDefenseDEF(nWeaponPlus+1).ToString()));		
			m_TempStr.Append("%");
		}				
		m_UIItemAfterPercent.text = m_TempStr.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(nWeaponPlus+2);
		m_UIItemAfterPlus.text = m_TempStr.ToString();	
	}

	/// <summary>
	/// Runs every frame, so the price tracks coin changes while the popup is open: 0.2 alpha when
	/// the price is not affordable, 1.0 otherwise.
	/// </summary>
	private void DrawBuyButtonInfo()
	{
		if(DEF.Coin < m_Coin)
		{
			m_UICoin.alpha = 0.2f;
		}
		else
		{
			m_UICoin.alpha = 1.0f;
		}
	}	

	private void UpdateOpen()
	{
		if(m_OpenTimer > 0)
		{					
			m_OpenTimer++;			
			
			// val = timer - 2. Scale is 0.98 at val 0 and rises 0.01 per frame to 1.03 at 5, then
			// goes 1.02, 1.01, 1.00 for 6 to 8. At 9 the counter resets and scale 1 is applied.
			int val = m_OpenTimer-2;			
			float scale = 1;
			if(val < 6)
				scale = 0.98f + 0.01f*val;
			else if(val < 9)
				scale = 1.02f - 0.01f*(val-6);
			else
				m_OpenTimer = 0;
				
			m_TempVec.Set(scale, scale, scale);
			m_UIPOP.transform.localScale = m_TempVec;
			return;
		}
	}
}
