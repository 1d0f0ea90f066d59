/*
 * Popup that sells one more accessory set slot for soul, with a short scale bounce when it opens.
 * Open sets the price from the current set count and starts the animation timer. OnClick_Buy
 * spends the soul and raises the set count. The back key always closes it.
 */
using UnityEngine;

public class pop_accesory_open_slot : MonoBehaviour
{	
	int							m_Cash;
    UISprite                    m_UIPOP;
    UILabel			            m_UICash;
    Vector3                     m_TempVec;

	page_accesory	            m_PageAccesory;
    int                         m_OpenTimer = 0;
	
	// for OPEN
	public void Open()
	{
		gameObject.SetActive (true);
        m_OpenTimer = 1;

        // Price grows 200 per set beyond two: with 3 sets it is 200, with 5 it is 600.
        m_Cash = (DEF.getAccesorySetMax - 2) * 200;
        m_UICash.text = m_Cash.ToString();
    }
	
	// for BUTTON
	public void OnClick_Buy()
	{
		// Paid in soul despite the field name; with too little soul the click does nothing and no
		// alert is shown.
		if (DEF.Soul >= m_Cash)
		{
			DEF.UseSoul(-m_Cash);
			DEF.OpenAccesorySetMax();

			DEF.SAVE();
			DEF.SAVE_DEVICE();

            OnClick_Close();
			m_PageAccesory.Refresh();
		}
	}
    
    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    // UNITY
    void Awake()
    {
        m_PageAccesory = transform.parent.GetComponent<page_accesory>();

        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UICash = m_UIPOP.transform.Find("cash").GetComponent<UILabel>();
    }
    void Update()
    {
        UpdateOpen();


        if (DEF.gBACKKEY)
        {
            DEF.gBACKKEY = false;
            OnClick_Close();
        }

    }

    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;

            // nTimer is 0 on the first frame. Scale rises from 0.98 to 1.03 by nTimer 5, drops to
            // 1.00 by nTimer 8, and at 9 the timer stops with scale 1.0.
            int nTimer = m_OpenTimer - 2;

            float fScale = 1.0f;
            if(nTimer < 6)
                fScale = 0.98f + (nTimer * 0.01f);
            else if(nTimer < 9)
                fScale = 1.02f - ((nTimer - 6) * 0.01f);
            else
                m_OpenTimer = 0;

            m_TempVec.Set(fScale, fScale, fScale);
            m_UIPOP.transform.localScale = m_TempVec;
        }
    }
}
