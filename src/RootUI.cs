using UnityEngine;

/// <summary>
/// The field HUD root at UI Root/Camera/RootUI: the currency bar, and the guided Tutorial (UI
/// Root/Camera/Tutorial, the one screen_intro also holds). It stays hidden under the title until
/// screen_intro shows it, and page_field hides it while a dungeon runs.
/// </summary>
public class RootUI : MonoBehaviour
{
	public Tutorial Tutorial;

	private UILabel m_UICoin;
	private UILabel m_UICash;
	private UILabel m_UIEmble;
	private ScottGarland.BigInteger m_ShowCoin = -1;
	private ScottGarland.BigInteger m_ShowEmble = -1;
	private long m_ShowCash = -1;
	private page_pet m_PagePet;

	void Awake()
	{
		Tutorial = GameObject.Find("UI Root").transform.Find("Camera").Find("Tutorial").GetComponent<Tutorial>();
		m_UICoin = transform.Find("coin").GetComponent<UILabel>();
		m_UICash = transform.Find("cash").GetComponent<UILabel>();
		m_UIEmble = transform.Find("emble").GetComponent<UILabel>();
		m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
		gameObject.SetActive(false);
	}

	void Update()
	{
		if(m_ShowCoin != DEF.Coin)
		{
			m_ShowCoin = DEF.Coin;
			m_UICoin.text = DEF_String.ShowShort(m_ShowCoin.ToString());
		}
		if(m_ShowCash != DEF.Cash)
		{
			m_ShowCash = DEF.Cash;
			m_UICash.text = m_ShowCash.ToString();
		}
		if(m_ShowEmble != DEF.Emble)
		{
			m_ShowEmble = DEF.Emble;
			m_UIEmble.text = DEF_String.ShowShort(m_ShowEmble.ToString());
		}
		// The pet-stone offer's timer (and its free refresh when run out) while the pet page shows.
		if(m_PagePet.gameObject.activeSelf)	m_PagePet.RefreshCheck();
	}
}
