/*
 * A Unity UI row for one costume entry, picked out by a sort and an index, that shows its icon,
 * name, level and price and handles buying, upgrading and equipping it. Init must run first: it
 * stores the sort and index and finds the shared pages, the popups and the row's own child widgets
 * by fixed scene paths. Load then builds the icon and name and calls ButtonRefresh, which chooses
 * the button sprite and the price label from the owned level, the focus and the sort. A click
 * either toggles the focus at once or opens the shared confirm popup and sets m_WaitConfirm.
 * Update then polls that popup every frame until it reports OK or Cancel, and also refreshes the
 * counters and the new marker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class scroll_item_armor : MonoBehaviour
{
	public scroll_item_armor()
	{
	}

	/// <summary>
	/// Holds the name label text as Load built it, so ButtonRefresh can add a level prefix to it on
	/// each refresh without stacking prefixes.
	/// </summary>
	private string m_ArmorNameText;

	private global::DEF_COSTUME.SORT m_Sort;

	private int m_Index;

	/// <summary>
	/// Price shown and charged. A value above 100000 is shown and charged as a ruby amount of value
	/// minus 100000; any other value is a soul amount.
	/// </summary>
	private int m_Cash;

	/// <summary>
	/// The confirm popup sits at one fixed scene path, so every row gets the same one. Only the row
	/// that opened it sets this flag, and so only that row acts on the result.
	/// </summary>
	private bool m_WaitConfirm;

	private pop m_POP;

	private page_field m_PageField;

	private page_guard m_PageGuard;

	private pop_guard_info m_PopGuard;

	private pop_confirm m_POPConfirm;

	private UISprite m_UIIcon;

	private UILabel m_UINameLabel;

	private UILabel m_UIEffectCount;

	private UISprite m_UIButton;

	private UISprite m_UIButtonSet;

	private UILabel m_UIButtonSetOn;

	private UILabel m_UIButtonSetOff;

	private UILabel m_UIButtonSetLock;

	private UILabel m_UICash;

	private UILabel m_UISoul;

	private UILabel m_UIRuby;

	private UILabel m_UICashText;

	private UILabel m_UIButtonText;

	private UISprite m_UIInfo;

	private UISprite m_UINew;

	private Vector3 m_TempVec;

	private string word_get;

	private string word_max;

	private bool m_Init;

	private pop_event_santa m_POPSanta;

	private int m_MoveEffect;

	/// <summary>
	/// Last values written to the effect counter label. They start at -1 so the first check always
	/// differs and writes the text.
	/// </summary>
	private int m_ShowCount = -1;

	private int m_ShowLevel = -1;

	/// <summary>
	/// Scratch buffer shared by every text-building method here; each use clears it first.
	/// </summary>
	private global::System.Text.StringBuilder m_TempStr = new global::System.Text.StringBuilder();

	/// <summary>
	/// The info button is active only for armor with index below 5, and then a click opens the
	/// guard info popup. Any other row toggles its focus instead.
	/// </summary>
	public void OnClick_OpenInfo()
	{
		if (this.m_UIInfo.gameObject.activeSelf)
		{
			if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR)
			{
				this.m_PopGuard.Open(this.m_Sort, this.m_Index);
			}
			return;
		}
		this.ChanngeCostume();
	}

	/// <summary>
	/// Does nothing for an unowned item (level 0). Clicking the item that already has focus sets
	/// focus to -1, which unequips it; any other owned item gets the focus. Focus is stored before
	/// the page and field refresh so they read the new value. The new marker index gOpen is cleared
	/// if it points at this item, and the scroll reloads after saving.
	/// </summary>
	private void ChanngeCostume()
	{
		int num = global::DEF_COSTUME.Level(this.m_Sort, this.m_Index);
		if (num > 0)
		{
			int num2 = this.m_Index;
			if (this.m_Index == global::DEF_COSTUME.getFocus(this.m_Sort))
			{
				num2 = -1;
			}
			global::DEF_COSTUME.setFocus(this.m_Sort, num2);
			this.m_PageGuard.ButtonRefresh(this.m_Sort);
			this.m_PageField.ChangeCostume();
			if (this.m_Index == global::DEF_COSTUME.gOpen)
			{
				global::DEF_COSTUME.gOpen = -1;
			}
			global::DEF.SAVE();
			this.m_PageGuard.ScrollLoad();
		}
	}

	public void Refresh()
	{
	}

	/// <summary>
	/// Price rule: unowned uses the open price, owned armor below index 5 uses the upgrade price,
	/// and any other owned item keeps the m_Cash it already had.
	/// </summary>
	public void Load()
	{
		int num = global::DEF_COSTUME.Level(this.m_Sort, this.m_Index);
		if (num == 0)
		{
			this.m_Cash = global::DEF_COSTUME.getOpenCash(this.m_Sort, this.m_Index);
		}
		else if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR && this.m_Index < 5)
		{
			this.m_Cash = global::DEF_COSTUME.getUpgradeCash(this.m_Index);
		}
		this.m_TempStr.Remove(0, this.m_TempStr.Length);
		// Icon sprite names: armor index 0 gives "icon_armor_1", helmet index 0 gives
		// "icon_helmet_1", and any other sort shifts by 5, so index 0 gives "emble_5".
		if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR)
		{
			this.m_TempStr.Append("icon_armor_");
			this.m_TempStr.Append((this.m_Index + 1).ToString());
		}
		else if (this.m_Sort == global::DEF_COSTUME.SORT.HELMET)
		{
			this.m_TempStr.Append("icon_helmet_");
			this.m_TempStr.Append((this.m_Index + 1).ToString());
		}
		else
		{
			this.m_TempStr.Append("emble_");
			this.m_TempStr.Append((this.m_Index + 5).ToString());
		}
		this.m_UIIcon.spriteName = this.m_TempStr.ToString();
		if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR)
		{
			this.m_TempStr.Remove(0, this.m_TempStr.Length);
			this.m_TempStr.Append("[ffdd00]");
			this.m_TempStr.Append(global::GLOBAL.GetArmorName(this.m_Index));
			this.m_TempStr.Append("[F3D39DFF]\n");
			this.m_TempStr.Append(global::GLOBAL.ARMOR_TEXT[this.m_Index]);
			this.m_UINameLabel.text = this.m_TempStr.ToString();
		}
		else if (this.m_Sort == global::DEF_COSTUME.SORT.HELMET)
		{
			this.m_TempStr.Remove(0, this.m_TempStr.Length);
			this.m_TempStr.Append(global::GLOBAL.GetHelmetName(this.m_Index));
			this.m_TempStr.Append("[F3D39DFF]\n");
			this.m_TempStr.Append(global::GLOBAL.HELMET_TEXT[this.m_Index]);
			this.m_UINameLabel.text = this.m_TempStr.ToString();
		}
		// The on and off labels are switched off only here. ButtonRefresh only switches one of
		// them on, so a focus change shows correctly only after Load runs again.
		this.m_UIInfo.gameObject.SetActive(false);
		this.m_UIButtonSetOn.gameObject.SetActive(false);
		this.m_UIButtonSetOff.gameObject.SetActive(false);
		this.m_ArmorNameText = this.m_UINameLabel.text;
		if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR && this.m_Index < 5)
		{
			this.m_UIInfo.gameObject.SetActive(true);
		}
		this.ButtonRefresh();
	}

	/// <summary>
	/// Rebuilds the name label from m_ArmorNameText and sets the button for the current state.
	/// Owned upgradable armor gets a "LV.n " prefix. When the level exceeds CostumeMax it shows
	/// "LV.MAX" instead: with a max of 10, level 11 gives "LV.MAX ". Unowned upgradable armor gets
	/// a second line with the auto-open stage put in place of "[%]".
	/// </summary>
	public void ButtonRefresh()
	{
		int num = global::DEF_COSTUME.Level(this.m_Sort, this.m_Index);
		this.m_TempStr.Remove(0, this.m_TempStr.Length);
		if (this.m_Index < 5 && this.m_Sort == global::DEF_COSTUME.SORT.ARMOR && num > 0)
		{
			if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR)
			{
				this.m_TempStr.Append("[9BEE2A]LV.");
				if (num <= global::DEF_COSTUME.CostumeMax(this.m_Index))
				{
					this.m_TempStr.Append(num.ToString());
				}
				else
				{
					this.m_TempStr.Append("MAX");
				}
				this.m_TempStr.Append(" ");
			}
		}
		this.m_TempStr.Append("[FFB800FF]");
		this.m_TempStr.Append(this.m_ArmorNameText);
		if (this.m_Index < 5 && this.m_Sort == global::DEF_COSTUME.SORT.ARMOR && num == 0)
		{
			this.m_TempStr.Append("\n[9BEE2A]");
			this.m_TempStr.Append(global::GLOBAL.COSTUME_LEVEL_INFO.Replace("[%]", global::DEF_COSTUME.AutoOpenStage(global::DEF_COSTUME.SORT.ARMOR, this.m_Index).ToString()));
		}
		this.m_UINameLabel.text = this.m_TempStr.ToString();
		// Armor rows show the set button as on when focused, hide it when unowned, and show it as
		// off otherwise.
		if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR)
		{
			this.m_UIButtonSet.gameObject.SetActive(true);
			if (global::DEF_COSTUME.getFocus(this.m_Sort) == this.m_Index)
			{
				this.m_UIButtonSet.gameObject.SetActive(true);
				this.m_UIButtonSetOn.gameObject.SetActive(true);
			}
			else if (num == 0)
			{
				this.m_UIButtonSet.gameObject.SetActive(false);
			}
			else
			{
				this.m_UIButtonSet.gameObject.SetActive(true);
				this.m_UIButtonSetOff.gameObject.SetActive(true);
			}
			if (num > 0)
			{
				this.m_UIIcon.color = global::UG.COLOR(255f, 255f, 255f);
				if (this.m_UIInfo.gameObject.activeSelf)
				{
					// While the level is at or below max, the button shows the next upgrade price
					// and the ability gain text in yellow. Past max, it shows the max text on a
					// button dimmed to alpha 0.2.
					if (num <= global::DEF_COSTUME.CostumeMax(this.m_Index))
					{
						this.m_UIButton.spriteName = "button2_on";
						this.m_UIButtonText.gameObject.SetActive(false);
						this.m_UICash.gameObject.SetActive(true);
						this.m_UICash.text = global::DEF_COSTUME.getUpgradeCash(this.m_Index).ToString();
						this.m_TempStr.Remove(0, this.m_TempStr.Length);
						this.m_TempStr.Append(global::DEF_COSTUME.getAbillityUPText(this.m_Sort, this.m_Index, global::DEF_COSTUME.getAbillityUP(this.m_Sort, this.m_Index)));
						this.m_UICashText.text = this.m_TempStr.ToString();
						this.m_UICashText.color = global::UG.COLOR(255f, 255f, 0f);
					}
					else
					{
						this.m_UICashText.text = global::GLOBAL.GetStringGlobal(global::GLOBAL.TAG.WORD_BUY_NOW);
						this.m_UIButton.spriteName = "button1_off";
						this.m_UIButtonText.gameObject.SetActive(true);
						this.m_UIButtonText.text = this.word_max;
						this.m_UIButton.alpha = 0.2f;
						this.m_UICash.gameObject.SetActive(false);
					}
				}
				else
				{
					// Owned armor without the info button writes the max state only while the
					// button text is inactive, so it is set once and then left alone.
					this.m_UIButton.spriteName = "button1_off";
					if (!this.m_UIButtonText.gameObject.activeSelf)
					{
						this.m_UIButtonText.gameObject.SetActive(true);
						this.m_UIButtonText.text = this.word_max;
						this.m_UIButton.alpha = 0.2f;
						this.m_UICash.gameObject.SetActive(false);
						this.m_UISoul.gameObject.SetActive(false);
						this.m_UIRuby.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				// Unowned armor gets a grey icon. With the info button, the cash label shows
				// m_Cash. Without it, m_Cash 100250 shows 250 on the ruby label, and 800 shows 800
				// on the soul label.
				this.m_UIButton.spriteName = "button2_on";
				this.m_UIIcon.color = global::UG.COLOR(150f, 150f, 150f);
				if (this.m_UIInfo.gameObject.activeSelf)
				{
					this.m_UICash.gameObject.SetActive(true);
					this.m_UISoul.gameObject.SetActive(false);
					this.m_UIRuby.gameObject.SetActive(false);
					this.m_UICash.text = this.m_Cash.ToString();
					this.m_TempVec.Set(13f, -14f, 0f);
					this.m_UICashText.gameObject.SetActive(true);
				}
				else
				{
					this.m_UICash.gameObject.SetActive(false);
					this.m_UIRuby.gameObject.SetActive(false);
					this.m_UISoul.gameObject.SetActive(false);
					if (this.m_Cash > 100000)
					{
						this.m_UIRuby.gameObject.SetActive(true);
						this.m_UIRuby.text = (this.m_Cash - 100000).ToString();
					}
					else
					{
						this.m_UISoul.gameObject.SetActive(true);
						this.m_UISoul.text = this.m_Cash.ToString();
					}
				}
				this.m_UICash.transform.localPosition = this.m_TempVec;
			}
		}
		else
		{
			// Non-armor rows never show the set button. An owned item shows text instead of a
			// price: the focused one is dimmed with the set text, and the others are at full alpha
			// with the off text.
			this.m_UIButtonSet.gameObject.SetActive(false);
			if (num > 0)
			{
				this.m_UIButton.spriteName = "button1_off";
				this.m_UIIcon.color = global::UG.COLOR(255f, 255f, 255f);
				this.m_UICash.gameObject.SetActive(false);
				this.m_UIRuby.gameObject.SetActive(false);
				this.m_UISoul.gameObject.SetActive(false);
				this.m_UIButtonText.gameObject.SetActive(true);
				if (global::DEF_COSTUME.getFocus(this.m_Sort) == this.m_Index)
				{
					this.m_UIButton.color = global::UG.COLOR(255f, 255f, 255f);
					this.m_UIButton.alpha = 0.2f;
					this.m_UIButtonText.text = global::GLOBAL.COSTUME_SET;
				}
				else
				{
					this.m_UIButton.color = global::UG.COLOR(200f, 200f, 200f);
					this.m_UIButton.alpha = 1f;
					this.m_UIButtonText.text = global::GLOBAL.COSTUME_OFF;
				}
			}
			else
			{
				// An unowned non-armor item fetches its open price again and places the ruby or
				// soul label at (13, -3), using the same 100000 split as above.
				this.m_UIButton.spriteName = "button2_on";
				this.m_UIIcon.color = global::UG.COLOR(150f, 150f, 150f);
				this.m_UIButtonText.gameObject.SetActive(false);
				this.m_UICashText.gameObject.SetActive(false);
				this.m_TempVec.Set(13f, -3f, 0f);
				this.m_Cash = global::DEF_COSTUME.getOpenCash(this.m_Sort, this.m_Index);
				this.m_UICash.gameObject.SetActive(false);
				this.m_UIRuby.gameObject.SetActive(false);
				this.m_UISoul.gameObject.SetActive(false);
				if (this.m_Cash > 100000)
				{
					this.m_UIRuby.gameObject.SetActive(true);
					this.m_UIRuby.text = (this.m_Cash - 100000).ToString();
					this.m_UIRuby.transform.localPosition = this.m_TempVec;
				}
				else
				{
					this.m_UISoul.gameObject.SetActive(true);
					this.m_UISoul.text = this.m_Cash.ToString();
					this.m_UISoul.transform.localPosition = this.m_TempVec;
				}
			}
		}
	}

	/// <summary>
	/// Works out the price the same way Load does. An upgradable armor already past CostumeMax
	/// returns here, so no popup opens at max level.
	/// </summary>
	public void OnClick_UP()
	{
		int num = global::DEF_COSTUME.Level(this.m_Sort, this.m_Index);
		if (num == 0)
		{
			this.m_Cash = global::DEF_COSTUME.getOpenCash(this.m_Sort, this.m_Index);
		}
		else if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR && this.m_Index < 5)
		{
			this.m_Cash = global::DEF_COSTUME.getUpgradeCash(this.m_Index);
			if (num > global::DEF_COSTUME.CostumeMax(this.m_Index))
			{
				return;
			}
		}
		// Armor below index 5 always goes through a cash confirm. The title tells a first purchase
		// (level 0) apart from an upgrade.
		if (this.m_Index < 5 && this.m_Sort == global::DEF_COSTUME.SORT.ARMOR)
		{
			this.m_POPConfirm.Open(this.m_Cash, pop_confirm.ICON.CASH);
			if (num == 0)
			{
				this.m_POPConfirm.setTitle(global::GLOBAL.CONFIRM_TITLE_1);
			}
			else
			{
				this.m_POPConfirm.setTitle(global::GLOBAL.CONFIRM_TITLE_BANK);
			}
			this.m_WaitConfirm = true;
		}
		else if (num > 0)
		{
			this.ChanngeCostume();
		}
		else
		{
			// Unowned items of other sorts confirm with ruby or soul. For example, m_Cash 100030
			// opens a ruby confirm for 30.
			if (this.m_Cash > 100000)
			{
				this.m_POPConfirm.Open(this.m_Cash - 100000, pop_confirm.ICON.RUBY);
			}
			else
			{
				this.m_POPConfirm.Open(this.m_Cash, pop_confirm.ICON.SOUL);
			}
			this.m_WaitConfirm = true;
		}
	}

	/// <summary>
	/// Runs every frame from Update. If the popup reports neither OK nor Cancel, the flag stays set
	/// and the check repeats on the next frame.
	/// </summary>
	private void Confirm()
	{
		if (this.m_WaitConfirm)
		{
			if (this.m_POPConfirm.IsOK())
			{
				this.m_POPConfirm.UseItem();
				this.m_WaitConfirm = false;
				global::DEF_COSTUME.Buy(this.m_Sort, this.m_Index);
				global::DEF.SAVE();
				this.m_PageGuard.ButtonRefresh(this.m_Sort);
				// A level of exactly 1 right after Buy means this was the first purchase, so the
				// item is equipped at once. Upgrades leave the focus unchanged.
				if (global::DEF_COSTUME.Level(this.m_Sort, this.m_Index) == 1)
				{
					this.ChanngeCostume();
				}
				// The event popup opens for index 20 of any sort.
				if (this.m_Index == 20)
				{
					global::DEF.DEBUG("Bonus 100 Ruby");
					this.OpenSantaEvent();
				}
				this.m_TempStr.Remove(0, this.m_TempStr.Length);
				if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR)
				{
					this.m_TempStr.Append("cash_costume_armor_");
				}
				else if (this.m_Sort == global::DEF_COSTUME.SORT.HELMET)
				{
					this.m_TempStr.Append("cash_costume_helmet_");
					global::DEF_MISSION.MissionComplete(2);
				}
				else
				{
					this.m_TempStr.Append("cash_costume_all_");
				}
				// The retention log key is the prefix plus the index, so helmet index 3 logs
				// "cash_costume_helmet_3". Helmet purchases also complete mission 2.
				this.m_TempStr.Append(this.m_Index.ToString());
				global::MyIgaw.Log_Retention(this.m_TempStr.ToString());
			}
			else if (this.m_POPConfirm.IsCancel())
			{
				this.m_WaitConfirm = false;
			}
		}
	}

	public void MoveEffect()
	{
		this.m_MoveEffect = 1;
	}

	public void OpenSantaEvent()
	{
		this.m_POPSanta.Open(this.m_Sort);
	}

	/// <summary>
	/// Every lookup goes through a fixed path. If an object is missing, GameObject.Find or
	/// GetComponent yields null, and the following member access throws. Load, ButtonRefresh and
	/// the click handlers all use the references stored here.
	/// </summary>
	public void Init(global::DEF_COSTUME.SORT nSort, int nIndex)
	{
		this.m_Sort = nSort;
		this.m_Index = nIndex;
		this.m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		this.m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		this.m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
		this.m_PopGuard = this.m_PageGuard.transform.Find("pop_guard_info").GetComponent<pop_guard_info>();
		this.m_POPConfirm = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").Find("pop_confirm").GetComponent<pop_confirm>();
		this.m_POPSanta = this.m_PageGuard.transform.Find("pop_event_santa").GetComponent<pop_event_santa>();
		this.m_UIIcon = base.transform.Find("icon").GetComponent<UISprite>();
		this.m_UINameLabel = base.transform.Find("name_show").GetComponent<UILabel>();
		this.m_UIEffectCount = base.transform.Find("effect_count").GetComponent<UILabel>();
		this.m_UIButtonSet = base.transform.Find("button_set").GetComponent<UISprite>();
		this.m_UIButtonSetOn = this.m_UIButtonSet.transform.Find("on").GetComponent<UILabel>();
		this.m_UIButtonSetOff = this.m_UIButtonSet.transform.Find("off").GetComponent<UILabel>();
		this.m_UIButton = base.transform.Find("button").GetComponent<UISprite>();
		this.m_UICash = base.transform.Find("button").Find("cash").GetComponent<UILabel>();
		this.m_UISoul = base.transform.Find("button").Find("emble").GetComponent<UILabel>();
		this.m_UIRuby = base.transform.Find("button").Find("ruby").GetComponent<UILabel>();
		this.m_UICashText = this.m_UICash.transform.Find("text").GetComponent<UILabel>();
		this.m_UIButtonText = base.transform.Find("button").Find("text").GetComponent<UILabel>();
		this.m_UIInfo = base.transform.Find("button_info").GetComponent<UISprite>();
		this.m_UINew = this.m_UIButtonSet.transform.Find("new").GetComponent<UISprite>();
		this.word_get = "착용하기";
		this.word_max = "LV.MAX";
		// UpdateEffectCount returns early until this is set, because the widget references are
		// null before Init.
		this.m_Init = true;
	}

	/// <summary>
	/// The pending confirm is handled before the counters refresh, so a purchase made this frame
	/// already shows in the new level.
	/// </summary>
	private void Update()
	{
		this.Confirm();
		this.UpdateEffectCount();
	}

	private void UpdateEffectCount()
	{
		if (!this.m_Init)
		{
			return;
		}
		// Armor index 2, once owned and while the new marker is hidden, shows "count/ability". For
		// example, a count of 4 with ability 10 gives "4/10". The text is rebuilt only when the
		// count or the level changes.
		if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR && this.m_Index == 2 && global::DEF_COSTUME.Level(this.m_Sort, this.m_Index) > 0 && !this.m_UINew.gameObject.activeSelf)
		{
			if (!this.m_UIEffectCount.gameObject.activeSelf)
			{
				this.m_UIEffectCount.gameObject.SetActive(true);
			}
			if (this.m_ShowCount != global::DEF.gCostumeAutoStatic[2] || this.m_ShowLevel != global::DEF_COSTUME.Level(this.m_Sort, this.m_Index))
			{
				this.m_ShowCount = global::DEF.gCostumeAutoStatic[2];
				this.m_ShowLevel = global::DEF_COSTUME.Level(this.m_Sort, this.m_Index);
				this.m_TempStr.Remove(0, this.m_TempStr.Length);
				this.m_TempStr.Append(this.m_ShowCount.ToString());
				this.m_TempStr.Append("/");
				this.m_TempStr.Append(((int)global::DEF_COSTUME.getAbillity(this.m_Sort, this.m_Index)).ToString());
				this.m_UIEffectCount.text = this.m_TempStr.ToString();
			}
		}
		// Armor index 10 and helmet index 10 show a count out of 3, rebuilt only when the global
		// count changes.
		if (this.m_Sort == global::DEF_COSTUME.SORT.ARMOR && this.m_Index == 10 && global::DEF_COSTUME.Level(this.m_Sort, this.m_Index) > 0)
		{
			if (!this.m_UIEffectCount.gameObject.activeSelf)
			{
				this.m_UIEffectCount.gameObject.SetActive(true);
			}
			if (this.m_ShowCount != global::DEF.gCheckArmor11)
			{
				this.m_ShowCount = global::DEF.gCheckArmor11;
				this.m_TempStr.Remove(0, this.m_TempStr.Length);
				this.m_TempStr.Append(this.m_ShowCount.ToString());
				this.m_TempStr.Append("/3");
				this.m_UIEffectCount.text = this.m_TempStr.ToString();
			}
		}
		if (this.m_Sort == global::DEF_COSTUME.SORT.HELMET && this.m_Index == 10 && global::DEF_COSTUME.Level(this.m_Sort, this.m_Index) > 0)
		{
			if (!this.m_UIEffectCount.gameObject.activeSelf)
			{
				this.m_UIEffectCount.gameObject.SetActive(true);
			}
			if (this.m_ShowCount != global::DEF.gCheckHelmet11)
			{
				this.m_ShowCount = global::DEF.gCheckHelmet11;
				this.m_TempStr.Remove(0, this.m_TempStr.Length);
				this.m_TempStr.Append(this.m_ShowCount.ToString());
				this.m_TempStr.Append("/3");
				this.m_UIEffectCount.text = this.m_TempStr.ToString();
			}
		}
		// The new marker shows only on the armor row whose index equals gOpen. SetActive is called
		// only when the state differs.
		if (this.m_Index == global::DEF_COSTUME.gOpen && this.m_Sort == global::DEF_COSTUME.SORT.ARMOR)
		{
			if (!this.m_UINew.gameObject.activeSelf)
			{
				this.m_UINew.gameObject.SetActive(true);
			}
		}
		else if (this.m_UINew.gameObject.activeSelf)
		{
			this.m_UINew.gameObject.SetActive(false);
		}
	}

	private void UpdateMoveEffect()
	{
		if (this.m_MoveEffect > 0)
		{
			this.m_MoveEffect++;
			int num = 0;
			if (this.m_MoveEffect == 2)
			{
				num = 5;
			}
			else if (this.m_MoveEffect == 3)
			{
				num = 4;
			}
			else if (this.m_MoveEffect == 4)
			{
				num = 3;
			}
			else if (this.m_MoveEffect == 5)
			{
				num = 2;
			}
			else if (this.m_MoveEffect == 6)
			{
				num = 1;
			}
			else if (this.m_MoveEffect == 7)
			{
				num = 0;
				this.m_MoveEffect = 0;
			}
			this.m_TempVec = base.transform.localPosition;
			this.m_TempVec.x = (float)num;
			base.transform.localPosition = this.m_TempVec;
		}
	}
}
