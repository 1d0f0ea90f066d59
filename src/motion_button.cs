/*
 * Plays a short press bounce on a button sprite, scaling it from 1 down to 0.92, up to 1.08 and
 * back toward 1. After Play it advances one step per frame; Loop repeats the same curve from an
 * outside timer.
 */
using UnityEngine;

public class motion_button : MonoBehaviour {

    int m_Timer;

    UISprite m_UIButton;

    Vector3 m_TempVec;
    public void Init()
    {
        m_TempVec.Set(1, 1, 1);
        m_UIButton.transform.localScale = m_TempVec;
    }
    public void Play()
    {
        m_Timer = 1;
    }

    public void Loop(int tTimer)
    {
        // Repeats every 9 ticks: tTimer 2 gives scale 1, tTimer 4 gives 0.92 and tTimer 7 gives
        // 1.08.
        int s = (tTimer - 2) % 9;
        float sc = 1;
        if (s < 3) sc = 1 - s * 0.04f;
        else if (s < 6) sc = 0.92f + (s - 3) * 0.08f;
        else if (s < 9) sc = 1.08f - (s - 6) * 0.02f;

        m_TempVec.Set(sc, sc, sc);
        m_UIButton.transform.localScale = m_TempVec;

    }
    // Use this for initialization
    void Awake () {
        
        m_UIButton = transform.GetComponent<UISprite>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (m_Timer > 0)
        {

            m_Timer++;

            // Timer 2 is the first animated frame, giving t = 0; at t = 9 the scale goes back to 1
            // and the timer is cleared.
            int t = m_Timer - 2;
            float sc = 1;
            if (t < 3) sc = 1 - t * 0.04f;
            else if (t < 6) sc = 0.92f + (t - 3) * 0.08f;
            else if (t < 9) sc = 1.08f - (t - 6) * 0.02f;
            else m_Timer = 0;

            m_TempVec.Set(sc, sc, sc);
            m_UIButton.transform.localScale = m_TempVec;

        }
    }
}
