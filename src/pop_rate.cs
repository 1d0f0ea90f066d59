/*
 * Shows a rating popup in one of two modes picked by the page number passed to Open, and plays a
 * short scale bounce each time it opens. Mode 0 steps through a yes/no answer and a gift label,
 * then calls DEF.UseCash(1000) and hands off to the parent page_field. Any other mode offers to
 * open the rating flow through the plugin and logs that choice.
 */
using UnityEngine;

public class pop_rate : MonoBehaviour
{
    private int m_Page; 
    
    private UISprite m_UIPOP;
    private UILabel m_UIText1;
    private UILabel m_UIText1_NO;
    private UILabel m_UIText1_OK;
    private UILabel m_UIText1_GIFT;
    private UILabel m_UIText2;

    private page_field m_PageField;

    /// <summary>
    /// Open-animation frame counter: 0 means idle, Open sets it to 1, and UpdateOpen advances it
    /// once per frame.
    /// </summary>
    private int m_OpenTimer;
    private Vector3 m_TempVec;


    public void Open(int nPage)
    {
        m_OpenTimer = 1;
        gameObject.SetActive(true);

        m_UIText1.gameObject.SetActive(false);
        m_UIText1_NO.gameObject.SetActive(false);
        m_UIText1_OK.gameObject.SetActive(false);
        m_UIText1_GIFT.gameObject.SetActive(false);
        m_UIText2.gameObject.SetActive(false);

        m_Page = nPage;
        // Page 0 shows the question label, and every other value shows text_2.
        if (m_Page == 0)
        {
            m_UIText1.gameObject.SetActive(true);
        }
        else
        {
            m_UIText2.gameObject.SetActive(true);
        } 
    }
    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void OnClick_Page1_OK()
    {
        m_UIText1.gameObject.SetActive(false);
        m_UIText1_OK.gameObject.SetActive(true);
    }
    public void OnClick_Page1_NO()
    {
        m_UIText1.gameObject.SetActive(false);
        m_UIText1_NO.gameObject.SetActive(true);
    }
    public void OnClick_Page1_ShowGift()
    {
        m_UIText1_OK.gameObject.SetActive(false);
        m_UIText1_NO.gameObject.SetActive(false);
        m_UIText1_GIFT.gameObject.SetActive(true);
    }

    public void OnClick_Page1_GetCash()
    {
        DEF.UseCash(1000);
        gameObject.SetActive(false);

        // Needs a page_field on the parent object, which Awake looks up.
        m_PageField.OpenRatePOPLast();
    }


    public void OnClick_Page2_Close()
    {
        gameObject.SetActive(false);
    }
    public void OnClick_Page2_Go()
    {
        MyAllPlugin.GetInstance().Rate();
        gameObject.SetActive(false);

        MyIgaw.Log_Retention("log_rate_pop");
    }

    

    // Use this for initialization
    void Awake()
    {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIText1 = m_UIPOP.transform.Find("text_1").GetComponent<UILabel>();
        m_UIText1_NO = m_UIPOP.transform.Find("text_1_no").GetComponent<UILabel>();
        m_UIText1_OK = m_UIPOP.transform.Find("text_1_yes").GetComponent<UILabel>();
        m_UIText1_GIFT = m_UIPOP.transform.Find("text_1_gift").GetComponent<UILabel>();
        m_UIText2 = m_UIPOP.transform.Find("text_2").GetComponent<UILabel>();

        m_PageField = transform.parent.GetComponent<page_field>();
    }

    void Update()
    {
        UpdateOpen();

        // This flag is only checked while the popup is active, because Update does not run on
        // inactive objects. It is cleared so the same press is not handled again.
        if(DEF.gBACKKEY)
        {
            Close();
            DEF.gBACKKEY = false;
        }
    }

 
    void UpdateOpen()
    {
        if(m_OpenTimer > 0)
        {
            m_OpenTimer++;
            // The first frame after Open gives tTimer 0 and scale 0.98. The scale rises 0.01 per
            // frame to 1.03 at tTimer 5, then falls to 1.02, 1.01 and 1.00 over tTimer 6 to 8. At
            // tTimer 9 the counter stops and the scale is left at exactly 1.0.
            int tTimer = m_OpenTimer - 2;

            float tScale = 1.0f;
            if (tTimer < 6)
            {
                tScale = 0.98f + (tTimer) * 0.01f;
            }
            else if (tTimer < 9)
            {
                tScale = 1.02f - (tTimer - 6) * 0.01f;
            }
            else
            {
                m_OpenTimer = 0;
            }

            m_TempVec.Set(tScale, tScale, tScale);
            m_UIPOP.transform.localScale = m_TempVec;

        } 
    }
}
