/*
 * Init caches the guard page and its shared confirm popup, writes the row's icon and coloured name
 * from the wing index, then calls Refresh. Refresh draws the row from DEF.gCostumeWing in one of
 * two states: a ruby price while the level is 0, or the set/off button and the level-up button
 * once the wing is bought. Buying does not finish in one call: OnClick_Buy opens the popup, and
 * Update polls it each frame until OK or cancel. Level-up costs are handed to page_guard, and
 * setting a wing on saves, then refreshes the guard page's buttons.
 */
using UnityEngine;
using System.Text;

/// <summary>
/// List row for one wing of the guard page: bought with ruby, then set on, and levelled up to
/// WING_MAX_LEVEL with knight soul and soul through pop_confirm_wing_up. DEF.gCostumeWing holds the
/// level, 0 while not bought.
/// </summary>
public class scroll_item_wing : MonoBehaviour
{
	int				m_Index;
	/// <summary>
	/// Set only while this row waits on the shared popup, so only the row that opened the popup
	/// reacts to its answer.
	/// </summary>
	bool			m_WaitConfirm;

	page_guard		m_PageGuard;
	pop_confirm		m_POPConfirm;

	UISprite		m_UIIcon;
	UILabel			m_UILevel;
	UISprite		m_UIButton;
	UILabel			m_UIButtonText;
	UILabel			m_UIButtonRuby;
	UISprite		m_UIButtonUp;

	StringBuilder	m_TempStr = new StringBuilder();

	public void Init(int nIndex)
	{
		m_Index = nIndex;

		m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
		m_POPConfirm = m_PageGuard.transform.Find("pop_confirm").GetComponent<pop_confirm>();

		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UILevel = transform.Find("count").GetComponent<UILabel>();
		m_UIButton = transform.Find("button").GetComponent<UISprite>();
		m_UIButtonText = m_UIButton.transform.Find("text").GetComponent<UILabel>();
		m_UIButtonRuby = m_UIButton.transform.Find("ruby").GetComponent<UILabel>();
		m_UIButtonUp = transform.Find("button_up").GetComponent<UISprite>();

		// Sprite names count from 1: index 0 uses icon_wing_1.
		m_UIIcon.spriteName = "icon_wing_" + (m_Index + 1);

		m_TempStr.Remove(0, m_TempStr.Length);
		// NGUI colour tags: the name in yellow, and the wing text on the next line in another
		// colour.
		m_TempStr.Append("[ffdd00]");
		m_TempStr.Append(GLOBAL.GetWingName(m_Index));
		m_TempStr.Append("[F3D39DFF]\n");
		m_TempStr.Append(GLOBAL.WING_TEXT[m_Index]);
		transform.Find("name_show").GetComponent<UILabel>().text = m_TempStr.ToString();

		Refresh();
	}

	public void Refresh()
	{
		int nLevel = DEF.gCostumeWing[m_Index];
		int nMax = DEF_COSTUME.WING_MAX_LEVEL(m_Index);

		m_UILevel.text = nLevel + "/" + nMax;

		if(nLevel <= 0)
		{
			m_UIIcon.color = UG.COLOR(150, 150, 150);
			m_UIButton.spriteName = "button2_on";
			m_UIButton.alpha = 1f;
			m_UIButtonText.gameObject.SetActive(false);
			m_UIButtonRuby.gameObject.SetActive(true);
			m_UIButtonRuby.text = DEF_COSTUME.WING_RUBY(m_Index).ToString();
			m_UIButtonUp.gameObject.SetActive(false);
		}
		else
		{
			m_UIIcon.color = UG.COLOR(255, 255, 255);
			m_UIButton.spriteName = "button1_off";
			m_UIButtonText.gameObject.SetActive(true);
			m_UIButtonRuby.gameObject.SetActive(false);

			// The wing set on is dimmed and labelled as set.
			bool tSet = DEF_COSTUME.getFocus(DEF_COSTUME.SORT.WING) == m_Index;
			m_UIButton.alpha = tSet ? 0.2f : 1f;
			m_UIButtonText.text = tSet ? GLOBAL.COSTUME_SET : GLOBAL.COSTUME_OFF;

			m_UIButtonUp.gameObject.SetActive(true);
			// At max level the button is only dimmed; OnClick_LevelUP checks the same range, so a
			// tap on it then does nothing.
			m_UIButtonUp.alpha = nLevel < nMax ? 1f : 0.2f;
		}
	}

	/// <summary>
	/// A wing not bought asks the ruby price in the shared confirm popup; a bought one is set on.
	/// </summary>
	public void OnClick_Buy()
	{
		if(DEF.gCostumeWing[m_Index] <= 0)
		{
			m_POPConfirm.Open(DEF_COSTUME.WING_RUBY(m_Index), pop_confirm.ICON.RUBY);
			m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_1);
			m_WaitConfirm = true;
		}
		else
		{
			SetOn();
		}
	}

	public void OnClick_LevelUP()
	{
		if(DEF.gCostumeWing[m_Index] > 0 && DEF.gCostumeWing[m_Index] < DEF_COSTUME.WING_MAX_LEVEL(m_Index))
		{
			m_PageGuard.OnClick_LevelUP_Wing(m_Index, DEF_COSTUME.WING_LEVELUP_KNIGHT(m_Index), DEF_COSTUME.WING_LEVELUP_SOUL(m_Index));
		}
	}

	void SetOn()
	{
		// The focus is set and saved before the refreshes, so they read the new wing.
		DEF_COSTUME.setFocus(DEF_COSTUME.SORT.WING, m_Index);
		DEF.SAVE();
		m_PageGuard.ButtonRefresh(DEF_COSTUME.SORT.WING);
		DEF_Balancing.AllDataRefresh();
	}

	void Update()
	{
		if(m_WaitConfirm)
		{
			if(m_POPConfirm.IsOK())
			{
				m_WaitConfirm = false;
				// The flag is already cleared, so a false UseItem leaves the wing unbought and
				// ends the wait.
				if(m_POPConfirm.UseItem())
				{
					DEF.gCostumeWing[m_Index] = 1;
					SetOn();
					MyIgaw.Log_Retention("cash_costume_wing_" + m_Index);
				}
			}
			else if(m_POPConfirm.IsCancel())
			{
				m_WaitConfirm = false;
			}
		}
	}
}
