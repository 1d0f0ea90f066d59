/*
 * Store popup with two panels, a purchase panel and a not-enough-currency panel. OnEnable runs on
 * every activation and places the purchase panel by platform. On Android the panel sits at y 0
 * with its free button shown; elsewhere it sits at y -45 with that button hidden.
 */
using UnityEngine;

public class pop_all_iap : MonoBehaviour
{
    Vector3 m_TempVec;
    UISprite m_UIPopIAP;
    UISprite m_UIPopLess;
    int m_EffectTimer;

	// METHMOD
	public void OnClick_Open()
	{
		gameObject.SetActive(true);

        m_UIPopIAP.gameObject.SetActive(true);
        m_UIPopLess.gameObject.SetActive(false);
    }
    public void OnClick_Open_With_Alert()
    {
        gameObject.SetActive(true);

        m_UIPopIAP.gameObject.SetActive(false);
        m_UIPopLess.gameObject.SetActive(true);

        OnClick_Open();
    }
    /// <summary>
    /// Switches from the shortage panel to the purchase panel without reactivating the popup, so
    /// OnEnable does not run again.
    /// </summary>
    public void OnClick_OpenIAP()
    {
        m_UIPopLess.gameObject.SetActive(false);
        m_UIPopIAP.gameObject.SetActive(true);
    }
    public void OnClick_Close()
	{
        // Consumes the back-key flag as the popup closes.
        DEF.gBACKKEY = false;
        gameObject.SetActive(false);
    }

	public void OnClick_Free_AD()
	{
	}

	public void OnClick_Free()
	{
		// Hides the popup without touching the back-key flag.
		gameObject.SetActive(false);
	}


    // UNITY
    void Awake()
    {
        m_UIPopIAP = transform.Find("pop").GetComponent<UISprite>();
        m_UIPopLess = transform.Find("pop_less").GetComponent<UISprite>();
    }
    void OnEnable()
    {
        m_EffectTimer = 0;

        if (Application.platform == RuntimePlatform.Android)
        {
            m_TempVec = transform.Find("pop").transform.localPosition;
            m_TempVec.y = 0;
            transform.Find("pop").transform.localPosition = m_TempVec;

            transform.Find("pop").Find("free").gameObject.SetActive(true);
        }
        else
        {
            m_TempVec = transform.Find("pop").transform.localPosition;
            m_TempVec.y = -45;
            transform.Find("pop").transform.localPosition = m_TempVec;

            transform.Find("pop").Find("free").gameObject.SetActive(false);
        }
    }
}
