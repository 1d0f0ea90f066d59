/*
 * Sell confirmation popup for a pet. Open stores the soul amount, shows it in short form and
 * starts a scale animation that UpdateOpen runs frame by frame. OnClick_Sell refuses while
 * DEF.gResetCount is zero, ignores repeat taps and spends through DEF.UseEmble. After a 0.15 s
 * delay, it lets pop_pet_skill perform the sale and hides itself.
 */
using UnityEngine;
using System.Collections;

public class pop_pet_sell : MonoBehaviour {

	private long m_Soul;
	private Vector3 m_TempVec;
	private UILabel m_UISoul;
	private pop m_POP;
	
	private page_pet m_PagePet;
	private pop_pet_skill m_PopPetSkill;

	private motion_button m_UIBTSell;
	public void Open (long nSoul)
	{
		gameObject.SetActive (true);
		
		m_Soul = nSoul;
		m_Selling = false;

		m_UISoul.text = DEF_String.ShowShort(m_Soul.ToString ());
        m_OpenTimer = 1;

    }
    int m_OpenTimer;
    /// <summary>
    /// Set on the first accepted tap and cleared only by Open, so one opening sells at most once.
    /// </summary>
    bool m_Selling;
    public void OnClick_Sell ()
	{
		if (DEF.gResetCount == 0) {
			m_POP.Open ("alert_pet_sell_yet");
			return;
		}

        if (m_Selling)
            return;
        m_Selling = true;
        MyIgaw.Log_Retention("cash_pet_sell");
        DEF.UseEmble(m_Soul);
        m_UIBTSell.Play ();
		StartCoroutine(OnClick_Sell_Button ());
	}

	IEnumerator OnClick_Sell_Button ()
	{
		// Waits 0.15 s after the button animation starts before selling and hiding.
		yield return new WaitForSeconds (0.15f);
		m_PopPetSkill.Sell ();
		gameObject.SetActive (false);
		yield return null;
	}
	
	public void OnClick_Close ()
	{
		gameObject.SetActive (false);
	}

	public void Init ()
	{
		m_POP = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop> ();
		m_UISoul = transform.Find ("soul").GetComponent<UILabel> ();
		m_PagePet = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_pet").GetComponent<page_pet> ();
		m_PopPetSkill = m_PagePet.transform.Find ("pop_pet_skill").GetComponent<pop_pet_skill> ();
		m_UIBTSell = transform.Find ("button").GetComponent<motion_button> ();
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
            // The first Update makes the offset 0, giving scale 0.98; offsets 0–5 grow the scale
            // to 1.03, offsets 6–8 shrink it to 1.00, and offset 9 stops the timer with the scale
            // set to 1.
            int t_addTimer = m_OpenTimer - 2;

            float t_time = 1;
            if (t_addTimer < 6)
            {
                t_time = 0.98f + t_addTimer * 0.01f;
            }
            else if (t_addTimer < 9)
            {
                t_time = 1.02f - (t_addTimer - 6) * 0.01f;
            }
            else
            {
                m_OpenTimer = 0;
            }

            m_TempVec.Set(t_time, t_time, t_time);
            this.transform.localScale = m_TempVec;
        }
    }
}
