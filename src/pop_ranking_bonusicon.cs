/*
 * Shows a ranking bonus icon while gRankBonus is 0 and hides it once set. Refresh draws the top
 * rank's emblem and a current-over-top level label.
 */
using UnityEngine;

public class pop_ranking_bonusicon : MonoBehaviour {
	UISprite m_UIMaxIcon;
	UILabel m_UIMaxLevel;

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();

	public void Init () {
		if( DEF.gRankBonus == 0 ) {
			gameObject.SetActive(true);
		}
	}
	void Awake() {
		m_UIMaxIcon	= transform.Find("max_icon").GetComponent<UISprite>();
		m_UIMaxLevel = transform.Find("max").GetComponent<UILabel>();
	}

	public void Refresh() {
		int maxLevel = int.Parse( DEF.gRankingMaxLevel );
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("ranking_emblem_");
		m_TempStr.Append( maxLevel.ToString() );
		m_UIMaxIcon.spriteName = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		// Level 5 with a top rank of "18" reads "5/18"; the top rank string is appended as stored.
		m_TempStr.Append( DEF.gRankingLevel.ToString() );
		m_TempStr.Append("/");
		m_TempStr.Append( DEF.gRankingMaxLevel );
		m_UIMaxLevel.text = m_TempStr.ToString();
	}

	/// <summary>
	/// Unity stops calling Update on an inactive object, so once hidden, the icon reappears only
	/// through Init.
	/// </summary>
	void Update () {
		if( DEF.gRankBonus == 0 ) {
			if( !gameObject.activeSelf ) {
				gameObject.SetActive(true);
			}
		}
		else {
			if( gameObject.activeSelf ) {
				gameObject.SetActive(false);
			}
		}
	}
}
