/*
 * Turns a held press into repeated upgrades. Pressing shows a gauge, and Update fills it over half
 * a second. Once the gauge is full, it calls the scroll_item_jewel's Auto_Change at most once per
 * frame, after more than 0.015 seconds have built up, until the call returns false or the press is
 * released.
 */
using UnityEngine;

public class jewel_up_button : MonoBehaviour {

    scroll_item_jewel m_Scroll;

    UISprite m_UIGage;
    float m_PressFrame;
    float m_DoUpgradeFrame;

    int m_UpCount;
    float m_Upfast;

    void Awake()
    {
        m_UIGage = transform.Find("gage").GetComponent<UISprite>();
        // Assumes the button sits two levels below its scroll_item_jewel.
        m_Scroll = transform.parent.parent.GetComponent<scroll_item_jewel>();

        m_UIGage.gameObject.SetActive(false);
    }

    
    /// <summary>
    /// Disabling in the middle of a hold resets progress, so re-enabling does not resume a
    /// half-filled hold.
    /// </summary>
    void OnDisable()
    {
        m_PressFrame = 0;
        m_UIGage.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        if (m_UIGage.gameObject.activeSelf)
        {
            // The factor of 2 means the gauge is full after 0.5 seconds of holding.
            m_PressFrame += Time.deltaTime * 2f;
            if (m_PressFrame >= 1f)
            {
               
                m_DoUpgradeFrame += Time.deltaTime;

                m_Upfast = 0.015f; 

                if (m_DoUpgradeFrame > m_Upfast)
                {                       
                    m_UpCount++;
                    m_DoUpgradeFrame = 0;
                    // A false result ends the auto-repeat and hides the gauge, even while the
                    // button is still held.
                    if (!m_Scroll.Auto_Change())
                    {
                        m_PressFrame = 0;
                        m_UIGage.gameObject.SetActive(false);
                    }
                }
            }
            float p = m_PressFrame;
            m_UIGage.fillAmount = p;
        }
    }

    void OnPress(bool isDown)
    {
        if (isDown)
        {
            if (m_UIGage.fillAmount >= 1)
            {
                if (m_UIGage.gameObject.activeSelf) m_UIGage.gameObject.SetActive(false);
            }
            else if (!m_UIGage.gameObject.activeSelf)
            {
                m_UIGage.gameObject.SetActive(true);
                m_UpCount = 0;
            }

        }
        else
        {
            // Releasing always clears both progress and fill, so the next press starts from zero.
            m_PressFrame = 0;
            m_UIGage.fillAmount = 0;
            if (m_UIGage.gameObject.activeSelf) m_UIGage.gameObject.SetActive(false);
        }
    }
}
