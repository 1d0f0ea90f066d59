/*
 * Shows a cash reward popup, with an optional ruby line. Init must run first to find the pop
 * sprite and its coin and ruby labels. Open or OpenWithRuby fill the labels, place the coin label
 * and start m_OpenTimer, and Update then plays a short scale bounce on the pop sprite. OnClick_Get
 * passes the amount to DEF.UseCash and saves only when the save flag given at open time was true;
 * otherwise it just closes.
 */
using UnityEngine;
using System.Text;

public class pop_shop_cash : MonoBehaviour 
{
    private bool m_SaveResult;
    private UILabel 	m_UIIcon;
    private UILabel 	m_UIRuby;

    private UISprite m_UIPOP;

    
    private Vector3 m_TempVec;
    
    private int 	m_Cash;
    private int 	m_Ruby;
    
    private int 	m_OpenTimer;

    private StringBuilder 	m_TempStr = new StringBuilder();

	//------------------------------------------
    public void Open(int nCash, bool nSave)
    {
        m_Cash = nCash;
        m_Ruby = 0;
        m_SaveResult = nSave;
        m_UIIcon.text = nCash.ToString();
        
        // When the coin label is shown alone it sits at y -215. OpenWithRuby moves it up to -192
        // to leave room for the visible ruby label.
        m_TempVec.Set(19.0f, -215f, 0);
        m_UIIcon.transform.localPosition = m_TempVec;

        
        m_UIRuby.gameObject.SetActive(false);
        
        gameObject.SetActive(true);
        
        
        // A value of 1 starts the bounce in UpdateOpen, and 0 means no animation is running.
        m_OpenTimer = 1;
    }
    
    public void OpenWithRuby(int nCash, int nRuby, bool nSave)
    {
        m_Cash = nCash;
        m_Ruby = nRuby;
        m_SaveResult = nSave;
        m_UIIcon.text = nCash.ToString();
        m_UIRuby.text = nRuby.ToString();
        
        m_TempVec.Set(19.0f, -192f, 0);
        m_UIIcon.transform.localPosition = m_TempVec;
        
        
        m_UIRuby.gameObject.SetActive(true);
        
        gameObject.SetActive(true);
        
        
        m_OpenTimer = 1;
    }
    
    
    
    public void OnClick_Get()
    {
        // When nSave is false the popup only hides, with no currency call and no save.
        if (m_SaveResult == true)
        {
            DEF.UseCash(m_Cash);
            DEF.SAVE();
        }
        
        gameObject.SetActive(false);
    }


	//------------------------------------------
    public void Init()
    {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIIcon = transform.Find("pop").Find("coin").GetComponent<UILabel>();
        m_UIRuby = transform.Find("pop").Find("ruby").GetComponent<UILabel>();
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
            
            // On the first frame after Open the timer becomes 2, which gives index 0 and scale
            // 0.98. Indices 0 to 5 grow from 0.98 to 1.03, and indices 6 to 8 shrink from 1.02 to
            // 1.00. Index 9 keeps scale 1.0 and zeroes the timer, so the bounce lasts ten frames.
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
