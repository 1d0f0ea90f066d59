/*
 * Popup that moves one pet for a fee. Open stores the pet and plays the popup animation.
 * OnClick_Move spends 1000 cash, calls the pet's MoveToSave, recomputes its DPS and saves. It then
 * closes this popup and the skill popup and refreshes the field and pet pages. Without enough
 * cash, only the shortage alert opens.
 */
using UnityEngine;

public class pop_pet_move : MonoBehaviour {

	private pop m_POP;
	private page_field m_PageField;
	private page_pet m_PagePet;
	private motion_pop m_UIPOP;
	private struct_save_pet m_Pet;
	
	/// <summary>
	/// Public, so it is assigned outside this class; Awake does not look it up.
	/// </summary>
	public pop_pet_skill m_POPSkill;

	public void Open (struct_save_pet nPet)
	{
		m_Pet = nPet;
		gameObject.SetActive (true);
		m_UIPOP.Play ();
	}
	
	public void OnClick_Move ()
	{
		if (DEF.Cash >= 1000L) {
			DEF.UseCash (-1000L);
			m_Pet.MoveToSave ();
			DEF_Balancing_Pet.setPet_DPS (m_Pet);
			DEF.SAVE ();
			gameObject.SetActive (false);
			m_POP.Open ("alert_move_pet");
			m_POPSkill.OnClick_Close ();
			m_PageField.PetRefresh (false);
			m_PagePet.ItemRefresh ();
		} else {
			m_POP.Open ("alert_less_cash");
		}
	}
	
	public void OnClick_Close ()
	{
		gameObject.SetActive (false);
	}
	
	void Awake ()
	{
		m_POP = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop> ();
		m_UIPOP = transform.Find ("pop").GetComponent<motion_pop> ();
		m_PageField = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_field").GetComponent<page_field> ();
		m_PagePet = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_pet").GetComponent<page_pet> ();
	}
	
	void Update () {
	
	}
}
