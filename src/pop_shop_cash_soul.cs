/*
 * Shows a soul amount, plus a cash amount when that amount is positive. Open lays out the labels,
 * activates the popup and starts the same ten-frame scale bounce on the pop sprite as the cash
 * popup. OnClick_Get only hides the popup and grants or saves nothing. Init must run before Open
 * to find the pop, coin and soul children.
 */
using UnityEngine;
using System.Text;

public class pop_shop_cash_soul : MonoBehaviour 
{
    private bool        m_SaveResult;

    private UISprite    m_UIPOP;

    private UILabel     m_UICash;
    private UILabel     m_UISoul;
    
    private Vector3     m_TempVec;

    private int         m_OpenTimer = 0;

    private StringBuilder 	m_TempStr = new StringBuilder();

	//------------------------------------------
    public void Open(int nCash, int nSoul)
    {
        m_UICash.text = nCash.ToString();
        m_UISoul.text = nSoul.ToString();
        
        // With nCash above zero, both labels show, with soul at y -177 above cash at -238. With
        // zero or negative cash, the cash label is hidden and soul moves to the middle position,
        // -208.
        if (nCash > 0)
        {
            m_TempVec.Set(19.0f, -177f, 0);
            m_UISoul.transform.localPosition = m_TempVec;
            
            m_TempVec.Set(19.0f, -238f, 0);
            m_UICash.transform.localPosition = m_TempVec;
            
            m_UICash.gameObject.SetActive(true);
        }
        else
        {
            m_TempVec.Set(19.0f, -208f, 0);
            m_UISoul.transform.localPosition = m_TempVec;
            
            m_UICash.gameObject.SetActive(false);
        }
        
        gameObject.SetActive(true);
        
        
        // Starts the bounce that UpdateOpen drives each frame until the timer returns to 0.
        m_OpenTimer = 1;
    }
    
    public void OnClick_Get()
    {
        gameObject.SetActive(false);
    }
    
    
	//------------------------------------------
    public void Init()
    {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UICash = transform.Find("pop").Find("coin").GetComponent<UILabel>();
        m_UISoul = transform.Find("pop").Find("soul").GetComponent<UILabel>();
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
            
            // The scale rises from 0.98 to 1.03 over six frames, falls back to 1.0 over the next
            // three, and on the tenth frame the timer is reset to 0.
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
