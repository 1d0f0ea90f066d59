using UnityEngine;

/// <summary>
/// Treasure chest storage (page_field/pop_treasure): one icon per DEF.gTreasure slot, the keys, and
/// the key clock that makes one key every KEY_MAKE_TIME seconds up to DEF.MAX_TREASURE_KEY().
/// </summary>
public class pop_treasure : MonoBehaviour
{
	// Seconds per key, the same step pop_bank uses for the keys made while the game was closed.
	public const long KEY_MAKE_TIME = 300L;

	motion_pop				m_UIPOP;
	UILabel					m_UIKey;
	UILabel					m_UIKeyTime;
	UILabel					m_UICount;
	GameObject				m_UIAlert;
	pop_treasure_icon[]		m_UIIcon;
	pop_treasure_result		m_POPResult;
	page_field				m_PageField;

	int						m_ShowKey = -1;

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();

	public void Open()
	{
		gameObject.SetActive(true);
		m_UIPOP.Play();

		m_UIAlert.SetActive(false);
		m_POPResult.gameObject.SetActive(false);

		Refresh();
	}

	/// <summary>
	/// The field chest was tapped with a full storage: the storage opens with the "full" alert, which
	/// offers to drop the chest on the field.
	/// </summary>
	public void OpenAlert()
	{
		Open();
		m_UIAlert.SetActive(true);
	}

	public void OnClick_AlertRemove()
	{
		m_PageField.RemoveTreasure();
		m_UIAlert.SetActive(false);
	}

	public void OnClick_AlertClose()
	{
		m_UIAlert.SetActive(false);
	}

	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}

	public void Refresh()
	{
		for(int i = 0; i < m_UIIcon.Length; i++)
		{
			m_UIIcon[i].Refresh();
		}

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.GetTreasureCount);
		m_TempStr.Append(" / ");
		m_TempStr.Append(DEF.GetTreasureMax);
		m_UICount.text = m_TempStr.ToString();

		m_ShowKey = -1;
		UpdateMakeKeyTime();
	}

	/// <summary>
	/// Called every frame by page_field. A full key count keeps the clock at now, so the next key takes
	/// a whole step from the moment one is spent.
	/// </summary>
	public void UpdateMakeKeyTime()
	{
		long tMax = KEY_MAKE_TIME * 10000000L;

		if(DEF.gKey >= DEF.MAX_TREASURE_KEY())
		{
			DEF.gKeyTime = DEF.GetSystemTime();
		}
		else if(DEF.GetSystemTime() - DEF.gKeyTime >= tMax)
		{
			DEF.gKeyTime += tMax;
			DEF.MakeKey();
			DEF.SAVE();
		}

		if(!gameObject.activeSelf)
		{
			return;
		}

		if(m_ShowKey != DEF.gKey)
		{
			m_ShowKey = DEF.gKey;
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(DEF.gKey);
			m_TempStr.Append(" / ");
			m_TempStr.Append(DEF.MAX_TREASURE_KEY());
			m_UIKey.text = m_TempStr.ToString();
		}

		if(DEF.gKey >= DEF.MAX_TREASURE_KEY())
			m_UIKeyTime.text = "MAX";
		else
			m_UIKeyTime.text = DEF.GetIngTimeFormat((tMax - (DEF.GetSystemTime() - DEF.gKeyTime)) / 10000000L);
	}

	void Awake()
	{
		m_PageField = transform.parent.GetComponent<page_field>();
		m_POPResult = transform.Find("pop_treasure_result").GetComponent<pop_treasure_result>();

		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UIKey = m_UIPOP.transform.Find("key").GetComponent<UILabel>();
		m_UIKeyTime = m_UIPOP.transform.Find("key_time").GetComponent<UILabel>();
		m_UICount = m_UIPOP.transform.Find("count").GetComponent<UILabel>();
		m_UIAlert = transform.Find("alert").gameObject;
		m_UIAlert.transform.Find("text").GetComponent<UILabel>().text = GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_TREASURE_FULL);

		// One icon per slot, cloned from the template, which is hidden afterwards.
		m_UIIcon = new pop_treasure_icon[DEF.gTreasure.Length];
		pop_treasure_icon tIcon = m_UIPOP.transform.Find("icon").GetComponent<pop_treasure_icon>();
		for(int i = 0; i < m_UIIcon.Length; i++)
		{
			m_UIIcon[i] = Instantiate(tIcon, tIcon.transform.position, Quaternion.identity) as pop_treasure_icon;
			m_UIIcon[i].transform.parent = tIcon.transform.parent;
			m_UIIcon[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_UIIcon[i].gameObject.SetActive(true);
			m_UIIcon[i].m_POPResult = m_POPResult;
			m_UIIcon[i].Init(i);
		}
		tIcon.gameObject.SetActive(false);
	}

	void Update()
	{
		if(DEF.gBACKKEY && !m_POPResult.gameObject.activeSelf)
		{
			DEF.gBACKKEY = false;
			if(m_UIAlert.activeSelf)
				OnClick_AlertClose();
			else
				OnClick_Close();
		}
	}
}
