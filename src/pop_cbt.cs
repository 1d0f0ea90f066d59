/*
 * Shows a popup that scales in with a short bounce and opens an external link only once
 * DEF.gResetCount is at least 1. Open arms a frame counter, and Update drives it through
 * UpdateOpen until the scale settles at 1.
 */
using UnityEngine;

public class pop_cbt : MonoBehaviour
{
    Vector3 m_TempVec;
    UISprite m_UIPOP;
    UILabel m_UIText;
    int m_OpenTimer;

    public pop_cbt()
    {
        
    }

    void Awake()
    {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIText = m_UIPOP.transform.Find("text_yet").GetComponent<UILabel>();
    }

    public void Open()
    {
        gameObject.SetActive(true);
        m_UIText.gameObject.SetActive(false);

        m_OpenTimer = 1;
    }

    void Update()
    {
        UpdateOpen();
    }

    public void OnClick_CBT_Url()
    {
        // With gResetCount below 1, only the text_yet label is shown and the popup stays open.
        if (DEF.gResetCount < 1)
        {
            m_UIText.gameObject.SetActive(true);
        }
        else
        {
            Application.OpenURL("http://cbt.example/signup");
            gameObject.SetActive(false);
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;

            int t = m_OpenTimer - 2;

            float s = 1;

            if (t < 6)
            {
                // Trace: t=0 gives 0.98, rising 0.01 per frame to 1.03 at t=5, then t=6 to 8 gives
                // 1.02, 1.01 and 1.00.
                s = 0.98f + t * 0.01f;
            }
            else if (t < 9)
            {
                s = 1.02f - (t - 6) * 0.01f;
            }
            else
            {
                // At t=9, s stays 1, so the last frame leaves the scale at exactly 1.
                m_OpenTimer = 0;
            }

            m_TempVec.Set(s, s, s);
            m_UIPOP.transform.localScale = m_TempVec;
        }
    }
}
