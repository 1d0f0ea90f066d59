/*
 * Displays soul, cash and ruby amounts in one popup. Init must run first to find the pop child and
 * its three labels. Open activates the object, plays the motion_pop on the pop child and then
 * writes the numbers. OnClick_Get only hides the popup and grants nothing.
 */
using UnityEngine;
using System.Text;

public class pop_shop_cash_soul_ruby : MonoBehaviour 
{
    private bool        m_SaveResult;
    
    private UISprite    m_UIPOP;
    
    private UILabel     m_UISoul;
    private UILabel     m_UICash;
    private UILabel     m_UIRuby;
    
    private Vector3     m_TempVec;
    
    private StringBuilder 	m_TempStr = new StringBuilder();
    
    //------------------------------------------
    public void Open(int nSoul, int nCash, int nRuby)
    {
        gameObject.SetActive(true);
        // The motion_pop is looked up through Find and GetComponent on every Open rather than
        // being cached in Init.
        transform.Find("pop").GetComponent<motion_pop>().Play();
        
        m_UISoul.text	= nSoul.ToString();
        m_UICash.text	= nCash.ToString();
        m_UIRuby.text	= nRuby.ToString();
    }
    
    public void OnClick_Get()
    {
        gameObject.SetActive(false);
    }
    
    
    //------------------------------------------
    public void Init()
    {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UISoul = transform.Find("pop").Find("soul").GetComponent<UILabel>();
        m_UICash = transform.Find("pop").Find("cash").GetComponent<UILabel>();
        m_UIRuby = transform.Find("pop").Find("ruby").GetComponent<UILabel>();
    }
    //------------------------------------------
}
