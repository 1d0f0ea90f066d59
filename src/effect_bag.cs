/*
 * Animates a bag sprite from two static frame counters: setting gTimer above zero makes it pulse
 * between scales 24 and 26, and setting gFullTimer above zero shakes it one unit left and right.
 * Each effect runs until its counter reaches 20, then restores scale 25 or position (0, 8) and
 * clears the counter. Each frame it also publishes gTabletPos from the gauge's x position.
 */
using UnityEngine;

public class effect_bag : MonoBehaviour
{
    void Awake()
    {
        m_UIBag = GetComponent<SpriteRenderer>();
        m_TempVec.Set(25.0f, 25.0f, 0.0f);
        m_UIBag.transform.localScale = m_TempVec;

        m_UIBag.gameObject.SetActive(true);
    }

    SpriteRenderer m_UIBag;
    public UISprite m_UIBagGage;

    static public int gTimer = 0;
    static public int gFullTimer = 0;
    Vector3 m_TempVec;
    static public float gTabletPos = 0.0f;

    void Update()
    {
        if (gTimer > 0)
        {
            // Counters step once per rendered frame, so each effect lasts 19 frames whatever the
            // frame rate.
            gTimer += 1;

            if (gTimer < 20)
            {
                if (gTimer % 2 == 0) { m_TempVec.Set(24, 24, 0.0f); }
                else { m_TempVec.Set(26, 26, 0.0f); }
            }
            else
            {
                m_TempVec.Set(25, 25, 0.0f);
                gTimer = 0;
            }

            m_UIBag.transform.localScale = m_TempVec;
        }

        if (gFullTimer > 0)
        {
            gFullTimer += 1;

            if (gFullTimer < 20)
            {
                if (gFullTimer % 2 == 0) { m_TempVec.Set(-1, 8, 0.0f); }
                else { m_TempVec.Set(+1, 8, 0.0f); }
            }
            else
            {
                m_TempVec.Set(0, 8, 0.0f);
                gFullTimer = 0;
            }

            m_UIBag.transform.localPosition = m_TempVec;
        }

        // gTabletPos is 0 while the gauge sits left of x 400, and 0.324 otherwise.
        if (m_UIBagGage.transform.localPosition.x < 400)
        { gTabletPos = 0.0f; }
        else
        {
            gTabletPos = 0.324f;
        }
    }
}
