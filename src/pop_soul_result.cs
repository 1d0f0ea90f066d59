/*
 * Runs a pick-one-of-three card popup. Open shows it with all three cards reset, but only while
 * DEF.GetSoulBoxCount is below 4. The first Select_ call locks the choice, highlights that card,
 * turns the other two off and swaps the prompt for the success label. Awake resolves the labels
 * and card effects by child name before any of this runs.
 */
using UnityEngine;

public class pop_soul_result : MonoBehaviour {

	//================================================================
	bool							m_Selected			= false;

	//================================================================
	motion_pop						m_UIPOP;
	UILabel							m_UISelect;
	UILabel							m_UIResultSuccess;
	UILabel							m_UIResultFail;

	/// <summary>
	/// Index order is fixed in Awake as left, center and right, and the Select_ methods address
	/// cards by that position.
	/// </summary>
	effect_soul_result[]			m_EffectResult		= new effect_soul_result[3];

	//================================================================
	public void Open()
	{
		// At a count of 4 or more the popup stays hidden and nothing is reset.
		if( 4 <= DEF.GetSoulBoxCount )
		{
			return;
		}

		gameObject.SetActive(true);

		// Cleared so that the first pick of this opening is accepted.
		m_Selected				= false;
		
		m_UIPOP.Play();
		
		m_UISelect.gameObject.SetActive(true);
		m_UIResultFail.gameObject.SetActive(false);
		m_UIResultSuccess.gameObject.SetActive(false);
		
		for( int i = 0; i < m_EffectResult.Length; ++i )
		{
			m_EffectResult[i].Init();
		}
	}

	public void Select_Left()
	{
		// Only the first pick per opening counts; later clicks return here until Open clears the
		// flag.
		if( m_Selected )
		{
			return;
		}

		m_Selected			= true;

		m_EffectResult[0].Selected();
		m_EffectResult[1].Off();
		m_EffectResult[2].Off();

		m_UISelect.gameObject.SetActive(false);
		m_UIResultSuccess.gameObject.SetActive(true);
	}

	public void Select_Center()
	{
		if( m_Selected )
		{
			return;
		}
		
		m_Selected			= true;
		
		m_EffectResult[0].Off();
		m_EffectResult[1].Selected();
		m_EffectResult[2].Off();
		
		m_UISelect.gameObject.SetActive(false);
		m_UIResultSuccess.gameObject.SetActive(true);
	}

	public void Select_Right()
	{
		if( m_Selected )
		{
			return;
		}
		
		m_Selected			= true;
		
		m_EffectResult[0].Off();
		m_EffectResult[1].Off();
		m_EffectResult[2].Selected();
		
		m_UISelect.gameObject.SetActive(false);
		m_UIResultSuccess.gameObject.SetActive(true);
	}

	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}

	//================================================================
	void Awake()
	{
		m_UIPOP						= transform.Find("pop").GetComponent<motion_pop>();

		m_UISelect					= m_UIPOP.transform.Find("select").GetComponent<UILabel>();
		m_UIResultFail				= m_UIPOP.transform.Find("result_fail").GetComponent<UILabel>();
		m_UIResultSuccess			= m_UIPOP.transform.Find("result_success").GetComponent<UILabel>();

		m_EffectResult[0]			= m_UIPOP.transform.Find("card_left").GetComponent<effect_soul_result>();
		m_EffectResult[1]			= m_UIPOP.transform.Find("card_center").GetComponent<effect_soul_result>();
		m_EffectResult[2]			= m_UIPOP.transform.Find("card_right").GetComponent<effect_soul_result>();
	}

	void Update()
	{
	}
}
