/*
 * Shows the soul weapon held in one slot, picked by m_Sort, and on click asks pop_hero_soulweapon
 * to open the weapon list for that slot. Init must run before Refresh.
 */
using UnityEngine;

public class icon_set_soulweapon : MonoBehaviour {

	pop_hero_soulweapon	m_POPSoulHero;
	pop_soul_list		m_POPSoulList;

	DEF.SoulWeapon		m_Sort;

	UISprite			m_UIIcon;
	UILabel				m_UIPlus;
	UILabel				m_UILevel;

	public 	void		OnClick_Icon()
	{
		m_POPSoulHero.Open_pop_soul_list(m_Sort);
	}

	public	void		Refresh(struct_soulmode_weapon nWeapon)
	{
		// A null weapon hides the icon, and with it the plus and level labels, which are its
		// children.
		if(nWeapon == null)
		{
			m_UIIcon.gameObject.SetActive(false);
			return;
		}
		else
		{
			m_UIIcon.gameObject.SetActive(true);	
		}

		int nSoulType 	= nWeapon.Weapon;
		int nSoulGrade 	= nWeapon.Grade;
		int nSoulPlus 	= nWeapon.Plus;
		int nSoulLevel 	= nWeapon.Level;

		// The sprite depends on type and grade, while the level string is built from the whole
		// weapon.
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(nSoulType, nSoulGrade);
		m_UIPlus.text 		= DEF_Balancing_SoulMode.PlusString(nSoulPlus);
		m_UILevel.text 		= DEF_Balancing_SoulMode.LevelString(nWeapon);
	}

	public	void	Init(DEF.SoulWeapon nSort, pop_hero_soulweapon nPOPHero)
	{
		m_Sort			= nSort;
		m_POPSoulHero 	= nPOPHero;

		m_UIIcon 		= transform.Find("icon").GetComponent<UISprite>();
		m_UIPlus 		= m_UIIcon.transform.Find("plus").GetComponent<UILabel>();
		m_UILevel 		= m_UIIcon.transform.Find("level").GetComponent<UILabel>();
	}
}
