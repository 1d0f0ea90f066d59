/*
 * Shows the ranking bonus popup. At the top rank with no bonus claimed yet, Open rolls a random
 * cash or soul reward, and OnClick_GetReward grants it and marks it claimed. Below the top rank,
 * Open shows the top rank's name and emblem instead. Awake binds the child widgets that both paths
 * toggle, and the back key closes the popup.
 */
using UnityEngine;

public class pop_ranking_bonus : MonoBehaviour {

	int		m_RewardCash;
	int		m_RewardSoul;

	UILabel m_UIMaxLevel;
	UISprite m_UIMaxIcon;
	UILabel m_UIReward;
	UILabel m_UICash;
	UILabel m_UISoul;

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();

	public void Open () {
		gameObject.SetActive(true);
		GetComponent<motion_pop>().Play();

		int maxLevel = int.Parse( DEF.gRankingMaxLevel );

		// At or above the top rank with gRankBonus already set, the popup closes at once, so the
		// reward can be taken only once.
		if( DEF.gRankingLevel >= maxLevel ) {
			if( DEF.gRankBonus > 0 ) {
				gameObject.SetActive(false);
				return;
			}
			m_UIMaxIcon.gameObject.SetActive(false);
			m_UIMaxLevel.gameObject.SetActive(false);
			m_UIReward.gameObject.SetActive(true);
			m_UICash.gameObject.SetActive(false);
			m_UISoul.gameObject.SetActive(false);

			m_RewardCash = 0;
			m_RewardSoul = 0;

			// rnd runs 0 to 99; the lower half gives cash and the upper half soul, and parity
			// picks the amount: 37 gives cash 100, 64 gives soul 100.
			int	rnd = Random.Range(0, 1000) % 100;
			if( rnd < 50 ) {
				m_UICash.gameObject.SetActive(true);
				if( rnd % 2 == 0 ) {
					m_RewardCash = 200;
				}
				else {
					m_RewardCash = 100;
				}
				m_UICash.text = m_RewardCash.ToString();
			}
			else {
				m_UISoul.gameObject.SetActive(true);
				if( rnd % 2 == 0 ) {
					m_RewardSoul = 100;
				}
				else {
					m_RewardSoul = 50;
				}
				m_UISoul.text = m_RewardSoul.ToString();
			}
		}
		else {
			m_UIReward.gameObject.SetActive(false);
			m_UIMaxLevel.gameObject.SetActive(true);
			// Level names are zero-based, so a top rank of 18 reads index 17 and sprite
			// "ranking_emblem_18".
			m_UIMaxLevel.text = GLOBAL.RANKING_LEVEL_NAME[(maxLevel-1) ];
			m_UIMaxIcon.gameObject.SetActive(true);
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("ranking_emblem_");
			m_TempStr.Append( maxLevel.ToString() );
			m_UIMaxIcon.spriteName = m_TempStr.ToString();
		}
	}

	/// <summary>
	/// After a roll only one of the two amounts is nonzero. Setting gRankBonus to 1 before saving
	/// makes later Open calls close the popup straight away.
	/// </summary>
	public void OnClick_GetReward() {
		gameObject.SetActive(false);
		DEF.UseCash( m_RewardCash );
		DEF.UseSoul( m_RewardSoul );
		DEF.gRankBonus = 1;
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}
	


	void	Awake() {
		m_UIMaxLevel	= transform.Find("level").GetComponent<UILabel>();
		m_UIMaxIcon		= m_UIMaxLevel.transform.Find("icon").GetComponent<UISprite>();
		m_UIReward		= transform.Find("reward").GetComponent<UILabel>();
		m_UICash		= m_UIReward.transform.Find("cash").GetComponent<UILabel>();
		m_UISoul		= m_UIReward.transform.Find("soul").GetComponent<UILabel>();
	}
	void FixedUpdate () {
		if(DEF.gBACKKEY) {
			gameObject.SetActive(false);
			DEF.gBACKKEY = false;
		}
	}
}
