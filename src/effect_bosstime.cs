/*
 * Plays a banner animation driven by step counters. FailEffectInit shows the fail text and starts
 * m_FailEFTimer at 1; each FailEffect call then advances it, resizes the black bar, and returns
 * false while running and true when idle. StartEffect works the same way on m_StartEFTimer with
 * slower height growth, and OnClick_Next hides the banner only after more than 50 steps.
 */
using UnityEngine;

public class effect_bosstime : MonoBehaviour
{
    void Awake()
    {
        m_UIText = transform.Find("level_up").GetComponent<UILabel>();
        m_UITextFail = transform.Find("fail").GetComponent<UILabel>();
        m_UIBox = transform.Find("black_line").GetComponent<UISprite>();
        m_UIBack = transform.Find("back").GetComponent<UISprite>();
    }

    float m_Frame = 0.0f;
    int m_StartEFTimer = 0;
    int m_FailEFTimer = 0;

    UILabel m_UIText;
    UILabel m_UITextFail;
    UISprite m_UIBox;
    UISprite m_UIBack;

    public void Off()
    {
        gameObject.SetActive(false);
    }

    public void StartEffectInit()
    {
    }

    public void OnClick_Next()
    {
        // Taps during the first 50 steps are ignored; resetting the counter makes the Effect
        // methods report idle afterwards.
        if (m_FailEFTimer > 50)
        {
            m_FailEFTimer = 0;
            gameObject.SetActive(false);
        }

        if (m_StartEFTimer > 50)
        {
            m_StartEFTimer = 0;
            gameObject.SetActive(false);
        }
    }

    public bool StartEffect()
    {
        if (m_StartEFTimer > 0)
        {
            m_StartEFTimer += 1;

            // Same shape as FailEffect, but the height grows 3 per step, reaching 46 at step 28.
            if (m_StartEFTimer <= 14)
            { m_UIBox.width = 50 * m_StartEFTimer; m_UIBox.height = 4; }
            else if (m_StartEFTimer <= 28)
            { m_UIBox.height = 4 + (m_StartEFTimer - 14) * 3; }
            else if (m_StartEFTimer <= 38)
            {
                m_UIBox.height = 60 - (m_StartEFTimer - 28) * 2;
            }
            else if (m_StartEFTimer == 500)
            {
                OnClick_Next();
            }
            return false;
        }

        return true;
    }

    public void FailEffectInit()
    {
        gameObject.SetActive(true);

        m_FailEFTimer = 1;
        m_UIText.gameObject.SetActive(false);
        m_UITextFail.gameObject.SetActive(true);
        m_UIBox.gameObject.SetActive(true);
        m_UIBack.gameObject.SetActive(true);
    }

    public bool FailEffect()
    {
        if (m_FailEFTimer > 0)
        {
            m_FailEFTimer += 1;

            // Bar trace: width grows 50 per step to 700 at step 14, height then grows 4 per step
            // to 60 at step 28 and shrinks 2 per step to 40 at step 38; it then holds until step
            // 500 auto-dismisses.
            if (m_FailEFTimer <= 14)
            { m_UIBox.width = 50 * m_FailEFTimer; m_UIBox.height = 4; }
            else if (m_FailEFTimer <= 28)
            { m_UIBox.height = 4 + (m_FailEFTimer - 14) * 4; }
            else if (m_FailEFTimer <= 38)
            {
                m_UIBox.height = 60 - (m_FailEFTimer - 28) * 2;
            }
            else if (m_FailEFTimer == 500)
            {
                OnClick_Next();
            }
            return false;
        }

        return true;
    }
}
