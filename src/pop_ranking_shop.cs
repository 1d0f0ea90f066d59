using UnityEngine;
using System.Collections;

/// <summary>
/// Ranking shop (pop_ranking/pop_ranking_shop). The ranking points, normal and royal (VIP), are kept by
/// the ranking server; a purchase is paid there first and then applied to DEF.gRankingItem[] or
/// DEF.gRankingItem_vip[].
/// </summary>
public class pop_ranking_shop : MonoBehaviour
{
	// Highest level of each item; 0 marks a coupon that can be bought again and again.
	static readonly int[] MAX_LEVEL = { 5, 5, 5, 5, 3, 1, 1, 1 };
	static readonly int[] MAX_LEVEL_VIP = { 0, 1, 5, 10, 0, 0, 0 };
	// Price of the first level; each further level costs that much more.
	static readonly int[] PRICE = { 300, 300, 300, 500, 1000, 1000, 1500, 2000 };
	static readonly int[] PRICE_VIP = { 100, 1000, 500, 300, 100, 100, 100 };

	public int getPoint = 0;
	public int getPoint_vip = 0;

	motion_pop m_UIPOP;
	pop m_POP;
	GameObject m_UINetwork;
	GameObject m_UITap;
	GameObject m_UITapVIP;
	UILabel m_UIPoint;
	UILabel m_UIPointVIP;
	scroll_item_rankingshop[] m_UIItem;
	scroll_item_rankingshop[] m_UIItemVIP;
	bool m_Send = false;

	public static int getPrice(int nIndex)
	{
		if(DEF.gRankingItem[nIndex] >= MAX_LEVEL[nIndex]) return -1;
		return PRICE[nIndex] * (DEF.gRankingItem[nIndex] + 1);
	}

	public static int getPrice_vip(int nIndex)
	{
		if(MAX_LEVEL_VIP[nIndex] == 0) return PRICE_VIP[nIndex];
		if(DEF.gRankingItem_vip[nIndex] >= MAX_LEVEL_VIP[nIndex]) return -1;
		return PRICE_VIP[nIndex] * (DEF.gRankingItem_vip[nIndex] + 1);
	}

	// "[1]" in a name is the level owned.
	public static string setDataName(string nName, int nIndex)
	{
		return nName.Replace("[1]", DEF.gRankingItem[nIndex].ToString());
	}

	public static string setDataName_vip(string nName, int nIndex)
	{
		return nName.Replace("[1]", DEF.gRankingItem_vip[nIndex].ToString());
	}

	/// <summary>
	/// The text tells what the next level gives (the last one once at max): the soul stone level for
	/// item 0, the faster move in percent for item 2 (page_field takes a level off 22 frames), the
	/// rebirth stage and sword for item 4 (see pop_reset).
	/// </summary>
	public static string setDataText(string nText, int nIndex)
	{
		int tLevel = Mathf.Min(DEF.gRankingItem[nIndex] + 1, MAX_LEVEL[nIndex]);
		if(nIndex == 2)
			return nText.Replace("[1]", (tLevel * 100 / 22).ToString());
		if(nIndex == 4)
			return nText.Replace("[1]", (tLevel * 100).ToString()).Replace("[2]", GLOBAL.NAME_SWORD[24 + tLevel * 5]);
		return nText.Replace("[1]", tLevel.ToString());
	}

	public void Open()
	{
		gameObject.SetActive(true);
		m_UIPOP.Play();

		if(m_UIItem == null) MakeList();

		OnClick_Tap1();
		StartCoroutine(Send("POINT", string.Empty, 0, 0));
	}

	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}

	public void OnClick_Tap1()
	{
		m_UITap.SetActive(true);
		m_UITapVIP.SetActive(false);
	}

	public void OnClick_Tap2()
	{
		m_UITap.SetActive(false);
		m_UITapVIP.SetActive(true);
	}

	public void BuyItem(int nIndex, bool nVIP)
	{
		int tPrice = nVIP ? getPrice_vip(nIndex) : getPrice(nIndex);
		if(tPrice < 0 || m_Send) return;

		if((nVIP ? getPoint_vip : getPoint) < tPrice)
		{
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_POINT_LESS));
			return;
		}

		StartCoroutine(Send("BUY", nVIP ? "vip" : "normal", nIndex, tPrice));
	}

	/// <summary>
	/// Both modes answer "OK#normal#royal" with the points left; a refused purchase starts with "FAIL".
	/// </summary>
	IEnumerator Send(string nMode, string nSort, int nIndex, int nPrice)
	{
		m_Send = true;
		m_UINetwork.SetActive(true);

		WWWForm tForm = new WWWForm();
		tForm.AddField("page", "sc_rankingshop");
		tForm.AddField("mode", nMode);
		tForm.AddField("id", DEF.gRankingID);
		tForm.AddField("sort", nSort);
		tForm.AddField("item", nIndex);
		tForm.AddField("price", nPrice);
		WWW tWWW = new WWW("http://rankingserver.example/sc_gate_ver2", tForm);
		yield return tWWW;

		m_UINetwork.SetActive(false);
		m_Send = false;

		string[] tRecv = tWWW.error == null ? tWWW.text.Split('#') : null;
		if(tRecv == null || tRecv.Length < 3)
		{
			m_POP.OpenByString(GLOBAL.ALERT_NETWORK_RETRY);
			yield break;
		}

		getPoint = int.Parse(tRecv[1]);
		getPoint_vip = int.Parse(tRecv[2]);

		if(nMode == "BUY")
		{
			if(tRecv[0] == "OK")
			{
				if(nSort == "vip") GiveVIP(nIndex);
				else DEF.gRankingItem[nIndex]++;

				DEF.SAVE();
				DEF.SAVE_DEVICE();
			}
			else
			{
				m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_POINT_LESS));
			}
		}

		Refresh();
	}

	// VIP 0 (2000 normal points) is paid by the server itself; 4 to 6 are ruby, soul stone and gem coupons.
	void GiveVIP(int nIndex)
	{
		if(nIndex == 4) DEF.UseRuby(1000);
		else if(nIndex == 5) DEF.UseSoul(5000);
		else if(nIndex == 6) DEF.UseCash(10000);
		else if(nIndex > 0) DEF.gRankingItem_vip[nIndex]++;
	}

	void Refresh()
	{
		m_UIPoint.text = getPoint + " P";
		m_UIPointVIP.text = getPoint_vip + " P";
		for(int i = 0; i < m_UIItem.Length; i++) m_UIItem[i].Refresh();
		for(int i = 0; i < m_UIItemVIP.Length; i++) m_UIItemVIP[i].Refresh();
	}

	void MakeList()
	{
		m_UIItem = MakeRows(m_UITap, DEF.gRankingItem.Length, false);
		m_UIItemVIP = MakeRows(m_UITapVIP, DEF.gRankingItem_vip.Length, true);
	}

	// Rows sit in TAP/Scroll View/Grid, four levels below this popup, as scroll_item_rankingshop expects.
	scroll_item_rankingshop[] MakeRows(GameObject nTap, int nCount, bool nVIP)
	{
		scroll_item_rankingshop[] tList = new scroll_item_rankingshop[nCount];
		scroll_item_rankingshop tItem = nTap.transform.Find("Scroll View").Find("Grid").Find("item").GetComponent<scroll_item_rankingshop>();
		for(int i = 0; i < nCount; i++)
		{
			tList[i] = Instantiate(tItem, tItem.transform.position, Quaternion.identity) as scroll_item_rankingshop;
			tList[i].transform.parent = tItem.transform.parent;
			tList[i].transform.localScale = new Vector3(1f, 1f, 1f);
			tList[i].gameObject.SetActive(true);
			tList[i].Init(i, nVIP);
		}
		tItem.gameObject.SetActive(false);
		return tList;
	}

	void Awake()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UINetwork = transform.Find("network").gameObject;
		m_UITap = transform.Find("tap_normal").gameObject;
		m_UITapVIP = transform.Find("tap_vip").gameObject;
		m_UIPoint = m_UIPOP.transform.Find("point").GetComponent<UILabel>();
		m_UIPointVIP = m_UIPOP.transform.Find("point_vip").GetComponent<UILabel>();
	}

	void Update()
	{
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			OnClick_Close();
		}
	}
}
