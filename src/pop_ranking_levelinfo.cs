/*
 * Lists the ranking levels with the stage each starts at and its gold and emblem buffs, and
 * highlights the player's current level. Init must run once before Open: it clones the grid's
 * template row 18 times, fills in the texts and binds m_UIMyLevelIcon, which Open uses. Open then
 * resets every row's look, highlights the row for DEF.gRankingLevel and shows that level's name
 * and emblem. The back key closes the list.
 */
using UnityEngine;

public class pop_ranking_levelinfo : MonoBehaviour {

	UIScrollView	m_Scroll;
	UIGrid			m_Grid;
	UILabel			m_UIMyLevel;
	UISprite		m_UIMyLevelIcon;

	UISprite[]		m_UILevelList = new UISprite[18];

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();
	Vector3			m_TempVec;

	public void Open() {
		gameObject.SetActive(true);
		GetComponent<motion_pop>().Play();
		int	tempMaxLevel = int.Parse( DEF.gRankingMaxLevel );

		// Every row is reset to white with faded text before the current one is lit, and the 18th
		// row is kept hidden.
		for( int i=0; i<18; ++i ) {
			m_UILevelList[i].color = UG.COLOR(255, 255, 255);
			m_UILevelList[i].transform.Find("text").GetComponent<UILabel>().alpha = 0.1f;
			if( i >= 17 ) {
				m_UILevelList[i].gameObject.SetActive(false);
			}
		}
		// Layout is redone after the visibility changes so the grid and scroll position match the
		// rows now shown.
		m_Grid.Reposition();
		m_Scroll.ResetPosition();

		// Ranking levels are 1-based, so level 1 maps to row 0.
		m_UILevelList[DEF.gRankingLevel-1].color = UG.COLOR(191, 191, 191);
		m_UILevelList[DEF.gRankingLevel-1].transform.Find("text").GetComponent<UILabel>().alpha = 1f;

		m_UIMyLevel.text = GLOBAL.RANKING_LEVEL_NAME[DEF.gRankingLevel-1];
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("ranking_emblem_");
		m_TempStr.Append(DEF.gRankingLevel.ToString() );
		m_UIMyLevelIcon.spriteName = m_TempStr.ToString();
	}
	public void Init () {
		m_Scroll		= transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_Grid			= m_Scroll.transform.Find("Grid").GetComponent<UIGrid>();
		m_UIMyLevel		= transform.Find("level").GetComponent<UILabel>();
		UISprite	levelSprite	= m_Grid.transform.Find("level").GetComponent<UISprite>();
		for( int i=0; i<m_UILevelList.Length; ++i ) {
			// Each copy is parented under the template's parent and given unit scale so it sits in
			// the same grid.
			m_UILevelList[i]	= (UISprite)UnityEngine.Object.Instantiate( levelSprite, levelSprite.transform.position, Quaternion.identity );
			m_UILevelList[i].transform.parent = levelSprite.transform.parent;
			m_UILevelList[i].transform.localScale = new Vector3(1,1,1);
			m_UILevelList[i].gameObject.SetActive(true);
			m_UILevelList[i].transform.Find("title").GetComponent<UILabel>().text = GLOBAL.RANKING_LEVEL_NAME[i];
			m_UILevelList[i].transform.Find("icon").GetComponent<UISprite>().spriteName = "ranking_emblem_" + (i+1);
			m_TempStr.Remove(0, m_TempStr.Length);
			// The colour tag prefixes only the stage text, because the builder is cleared before
			// the buff text is written.
			m_TempStr.Append("[77543BFF]");
			int	temp = 1700;
			if( i == 0 ) {
				m_TempStr.Append( GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_STAGE_BOUNCE).Replace("[%]", "1") );
				m_UILevelList[i].transform.Find("stage").GetComponent<UILabel>().text = m_TempStr.ToString();
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append( GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_BUFF_GOLD).Replace("[%]", DEF_Balancing.RankingBuff_ShopGold(0).ToString()) );
				m_TempStr.Append( "\n" );
				m_TempStr.Append( GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_BUFF_EMBLE).Replace("[%]", DEF_Balancing.RankingBuff_Emble(0).ToString()) );
				m_UILevelList[i].transform.Find("text").GetComponent<UILabel>().text = m_TempStr.ToString();
			}
			else {
				// Thresholds step by 100 from 300: row 5 gives 700, row 16 would give 1800 and is
				// replaced by 3000, and row 17 gives 1900.
				temp = 300 + (i-1) * 100;
				if( temp == 1800 ) {
					temp = 3000;
				}
				m_TempStr.Append( GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_STAGE_BOUNCE).Replace("[%]", temp.ToString()) );
				m_UILevelList[i].transform.Find("stage").GetComponent<UILabel>().text = m_TempStr.ToString();
				m_TempStr.Remove(0, m_TempStr.Length);
				// Row 0 reads buff index 0 while every other row reads i+1, so row 1 uses index 2.
				m_TempStr.Append( GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_BUFF_GOLD).Replace("[%]", DEF_Balancing.RankingBuff_ShopGold(i+1).ToString()) );
				m_TempStr.Append( "\n" );
				m_TempStr.Append( GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_BUFF_EMBLE).Replace("[%]", DEF_Balancing.RankingBuff_Emble(i+1).ToString()) );
				m_UILevelList[i].transform.Find("text").GetComponent<UILabel>().text = m_TempStr.ToString();
			}
			// The rows for levels 2 and 3 are hidden here, and Open never reactivates them.
			if( i == 1 || i == 2 ) {
				m_UILevelList[i].gameObject.SetActive(false);
			}
		}
		// The template itself is hidden so that only the clones show.
		levelSprite.gameObject.SetActive(false);
		m_UIMyLevelIcon		= m_UIMyLevel.transform.Find("icon").GetComponent<UISprite>();
	}

	void Update () {
		if(DEF.gBACKKEY) {
			gameObject.SetActive(false);
			DEF.gBACKKEY = false;
		}
	}
}
