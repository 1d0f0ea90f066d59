using UnityEngine;

/// <summary>
/// One row of the ranking's top list: place, ID, stage, and the point and cash rewards of that place.
/// </summary>
public class scroll_list_rank : MonoBehaviour
{
	int			m_Index;
	UILabel		m_UIRank;
	UILabel		m_UIID;
	UILabel		m_UIStage;
	UILabel		m_UIReward;
	UILabel		m_UICash;

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	public void Init(int nIndex)
	{
		m_Index = nIndex;

		m_UIRank = transform.Find("rank").GetComponent<UILabel>();
		m_UIID = transform.Find("name").GetComponent<UILabel>();
		m_UIStage = transform.Find("stage").GetComponent<UILabel>();
		m_UIReward = transform.Find("reward").GetComponent<UILabel>();
		m_UICash = transform.Find("cash").GetComponent<UILabel>();

		m_UIRank.text = (m_Index + 1).ToString();
	}

	// My own ID is shown in yellow, the others in white.
	public void Refresh(string nID, string nStage, int nNextReward, int nNextCash)
	{
		Color tColor = nID.Equals(DEF.gRankingID) ? UG.COLOR(255f, 255f, 0f) : UG.COLOR(255f, 255f, 255f);
		SetRow(nID, nStage, nNextReward, nNextCash, tColor);
	}

	// A place nobody holds yet: greyed, its rewards still shown.
	public void RefreshOff(string nID, string nStage, int nNextReward, int nNextCash)
	{
		SetRow(nID, nStage, nNextReward, nNextCash, UG.COLOR(150f, 150f, 150f));
	}

	void SetRow(string nID, string nStage, int nNextReward, int nNextCash, Color nColor)
	{
		m_UIID.text = nID;
		m_UIStage.text = nStage;
		m_UIRank.color = nColor;
		m_UIID.color = nColor;
		m_UIStage.color = nColor;

		// Royal levels (17 and up) earn the yellow points, the others the green ones, as in pop_ranking.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gRankingLevel < 17 ? "[72FF00FF]" : "[FFED00FF]");
		m_TempStr.Append(nNextReward);
		m_TempStr.Append("P");
		m_UIReward.text = m_TempStr.ToString();

		m_UICash.gameObject.SetActive(nNextCash > 0);
		m_UICash.text = nNextCash.ToString();
	}
}
