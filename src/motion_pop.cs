/*
 * Opens a popup with a small pop, scaling it from 0.98 up to 1.03 over six frames and then back to
 * 1; closing just hides it.
 */
using UnityEngine;

public class motion_pop : MonoBehaviour {

    Vector3 m_TempVec;

    int m_OpenTimer;
    public void Play()
    {
        m_OpenTimer = 1;
        gameObject.SetActive(true);
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }
	// Update is called once per frame
	void Update () {
        UpdateOpen();
    }

    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;

            int t = m_OpenTimer - 2;
            float s = 1;
            // Example: t = 5 gives 1.03, t = 8 gives 1.0, and t = 9 stops the animation.
            if (t < 6) s = 0.98f + t * 0.01f;
            else if (t < 9) s = 1.02f - (t-6)*0.01f;
            else m_OpenTimer = 0;

            m_TempVec.Set(s, s, s);
            transform.localScale = m_TempVec;

        }
    }
}
