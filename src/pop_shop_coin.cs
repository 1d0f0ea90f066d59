/*
 * Grants a BigInteger coin reward through a popup. Open stores the amount, shows its decimal
 * string shortened by DEF_String.ShowShort and starts a ten-frame scale bounce. OnClick_Get hides
 * the popup, passes the stored amount to DEF.PlusCoin and saves. Init must run first to find the
 * coin label.
 */
using UnityEngine;
using System.Text;
using ScottGarland;

public class pop_shop_coin : MonoBehaviour 
{
    private UILabel 	m_UICount;
    
    private bool        m_Cash;
    
    private Vector3 	m_TempVec = new Vector3();
    
    private BigInteger 	m_VideoCoin;
    
    private int         m_OpenTimer;
    
    private StringBuilder 	m_TempStr = new StringBuilder();
    
    //------------------------------------------
    public void Open(BigInteger nCoin)
    {
        m_VideoCoin = nCoin;
		
		m_UICount.text = DEF_String.ShowShort(nCoin.ToString());
        
        gameObject.SetActive(true);
        
        
        m_OpenTimer = 1;
    }
    
    
    public void OnClick_Get()
    {
        gameObject.SetActive(false);
        
        // The amount used is the one stored by the latest Open, so a second Open before the click
        // replaces it.
        DEF.PlusCoin(m_VideoCoin);
        DEF.SAVE();
    }
    
    //------------------------------------------
    public void Init()
    {
        m_UICount = transform.Find("coin").GetComponent<UILabel>();
    }
    //------------------------------------------
    // Update is called once per frame
    void Update () 
    {
        UpdateOpen();
    }
    
    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;
            
            // This uses the same 0.98 to 1.03 to 1.0 curve as the other shop popups. Here it
            // scales this object's own transform rather than a child.
            int resultIndex = m_OpenTimer - 2;
            float result = 1.0f;
            if (resultIndex < 6)
            {
                result = 0.98f + (resultIndex * 0.01f);
            }
            else if (resultIndex < 9)
            {
                result = 1.02f - ((resultIndex - 6) * 0.01f);
            }
            else
            {
                m_OpenTimer = 0;
            }
            m_TempVec.Set(result, result, result);
            
            transform.localScale = m_TempVec;
        }
    }

}
