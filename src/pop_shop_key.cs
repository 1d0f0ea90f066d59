/*
 * Grants keys through a popup. Open stores and displays the amount and starts a ten-frame scale
 * bounce on the pop child. OnClick_Get hides the popup, adds the stored amount to DEF.gKey and
 * saves. Init must run before Open to find the pop sprite and its coin label.
 */
using UnityEngine;
using System.Text;

public class pop_shop_key : MonoBehaviour 
{
    private UILabel 	m_UIIcon;
    
    private UISprite    m_UIPOP;
    
    private Vector3 	m_TempVec;
    
    private int 	    m_Cash;
    
    private int         m_OpenTimer;

    private StringBuilder 	m_TempStr = new StringBuilder();

	//------------------------------------------
    public void Open(int nCash)
    {
        m_Cash = nCash;
        m_UIIcon.text = nCash.ToString();
        
        gameObject.SetActive(true);
        
        
        m_OpenTimer = 1;
    }

    public void OnClick_Get()
    {
        gameObject.SetActive(false);

        // m_Cash holds the amount passed to the latest Open, and that amount is added to the key
        // total.
        DEF.gKey += m_Cash;
        DEF.SAVE();
        
    }
	//------------------------------------------
    public void Init()
    {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        
        m_UIIcon = transform.Find("pop").Find("coin").GetComponent<UILabel>();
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
            
            // The timer reaches 2 on the first frame, which gives index 0 and scale 0.98. The
            // bounce peaks at 1.03 and settles at 1.0, and the timer is cleared at index 9.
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
            
            m_UIPOP.transform.localScale = m_TempVec;
        }
    }
    // End Update mode
}
