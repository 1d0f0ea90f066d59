/*
 * Shows the PVP result popup. After a win it shows the win count from DEF.gPVPWin and a soul-item
 * reward sized by RewardCount; after a loss it shows text built from the static gLastWin. Init
 * must run first to cache the widgets and the pop_select_dungeon_pvp owner. OnClick_Get adds the
 * reward only after a win, closes the popup and hands control back to the owner.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class pop_pvp_reward : MonoBehaviour {
    
    /// <summary>
    /// This value is read only when Open reports a loss, so it must be set before that call.
    /// </summary>
    public static int gLastWin;
    
    private int m_RewardCount;
    /// <summary>
    /// Open sets this flag and OnClick_Get checks it, so the reward worked out in Open is paid only
    /// after a success.
    /// </summary>
    private bool m_Success;
    
    // 보상
    private UILabel     m_UICount;
    private UILabel     m_UIWin;
    private UISprite    m_UIEffect;
    private UILabel     m_UIPointSuccess;
    
    // 실패
    private UILabel     m_UIPointFail;
    
    private GameObject          m_UIReward;
    
    private pop_select_dungeon_pvp m_POPPVP;
    
    private StringBuilder m_TempStr = new StringBuilder();
    private Vector3 m_TempVec = new Vector3();
    
    //-------------------------------------------------
    public void Open(bool nSuccess) {
        gameObject.SetActive(true);
        m_Success = nSuccess;
        // Both panels are hidden first so that a panel left over from an earlier result does not
        // stay on screen.
        m_UIReward.gameObject.SetActive(false);
        m_UIPointFail.gameObject.SetActive(false);
        
        if (nSuccess) {
            m_UIReward.gameObject.SetActive(true);
            m_UIWin.text    = GLOBAL.WIN_COUNT.Replace("[w]", DEF.gPVPWin.ToString());
            
            m_RewardCount   = RewardCount(DEF.gPVPWin);
            m_UICount.text  = m_RewardCount.ToString();
            
        } else {
            m_UIPointFail.gameObject.SetActive(true);
            m_UIPointFail.text  = GLOBAL.PVP_LOSE_TEXT.Replace("[w]", gLastWin.ToString());
        }
    }
    
    //-------------------------------------------------
    public void OnClick_Get() {
        if (m_Success) {
            DEF.gSoulItemBase += m_RewardCount;
        }
        gameObject.SetActive(false);
        
        m_POPPVP.OnClick_After_Reward();
    }
    
    //-------------------------------------------------
    public void SetInfo(string nTotal, string nWin, string nPoint, string nRanking) {
        
        // Builds NGUI colour-tagged text such as [ffdd00]120P, followed by a fixed +3P suffix in a
        // second colour.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("[ffdd00]");
        m_TempStr.Append(nPoint.ToString());
        m_TempStr.Append("P [33FF00FF](+3P)");
        
        m_UIPointSuccess.text    = m_TempStr.ToString();
    }
    
    //-------------------------------------------------
    public void Init(pop_select_dungeon_pvp nPOPPVP) {
        
        m_POPPVP = nPOPPVP;
        
        m_UIReward          = transform.Find("reward").gameObject;
        m_UICount           = m_UIReward.transform.Find("count").GetComponent<UILabel>();
        m_UIWin             = m_UIReward.transform.Find("win").GetComponent<UILabel>();
        m_UIEffect          = m_UIReward.transform.Find("effect").GetComponent<UISprite>();
        m_UIPointSuccess    = m_UIReward.transform.Find("point").GetComponent<UILabel>();
        
        m_UIPointFail   = transform.Find("fail").GetComponent<UILabel>();
    }
    
    //-------------------------------------------------
    private void FixedUpdate() {
        m_TempVec = m_UIEffect.transform.eulerAngles;
        // Adds 0.5 degrees around z on each fixed step, so the effect keeps turning while the
        // popup is active.
        m_TempVec.z += 0.5f;
        m_UIEffect.transform.eulerAngles = m_TempVec;
    }
    
    //-------------------------------------------------
    public static int RewardCount(int nWin) {
        // The reward rises in tiers: 1 win or fewer (0 and negative values included) gives 2, and
        // each further win adds one, up to 6 from 5 wins on. For example, 3 wins gives 4.
        if ( nWin <= 1 ) {
            return 2;
        } else if ( nWin <= 2 ) {
            return 3;
        } else if ( nWin <= 3 ) {
            return 4;
        } else if ( nWin <= 4 ) {
            return 5;
        } else if ( nWin <= 5 ) {
            return 6;
        }
        return 6;
    }
}
