/*
 * Shows an amount next to a currency icon. Count stores the value, writes it to the label, picks
 * the sprite for the icon type, and places the icon to the left of the text. Awake must run first,
 * because it finds the label and the child icon.
 */
using UnityEngine;

public class ug_drawcash : MonoBehaviour {

	private UISprite 	m_UIIcon;
	private UILabel 	m_UICount;

	private long		m_Count;
	
	public enum ICON {
		GOLD,
		CASH,
		HONOR,
		PET,
		WEAPON,
	};

	private Vector3 m_TempVec;

	//-----------------------------------------------
	public void Count(long nCount,ug_drawcash.ICON nIcon) {
	
		m_Count = nCount;
		if (nIcon == ICON.GOLD) {
			// Only gold goes through DEF_String.ShowShort. Every other type shows the full number.
			m_UICount.text = DEF_String.ShowShort(nCount.ToString());
		} else {
			m_UICount.text = nCount.ToString();
		}

		if (nIcon == ICON.CASH) {
			m_UIIcon.spriteName = "item_cash";
		} else if (nIcon == ICON.HONOR) {
			m_UIIcon.spriteName = "item_food";
		} else if (nIcon == ICON.PET) {
			m_UIIcon.spriteName = "item_pet";
		} else if (nIcon == ICON.WEAPON) {
			m_UIIcon.spriteName = "item_weapon";
		} else if (nIcon == ICON.GOLD) {
			m_UIIcon.spriteName ="coin";
		}
		
		// The offset is half the combined widths plus ten, using integer division, so a 100-wide
		// label with a 40-wide icon puts the icon at x = -80.
		int TempSize = (m_UICount.width+m_UIIcon.width) / 2;
		m_TempVec.Set (-TempSize-10, 0f, 0f);
		m_UIIcon.transform.localPosition = m_TempVec;
	}

	//-----------------------------------------------
	void Awake() {

		m_UICount = transform.GetComponent<UILabel> ();
		m_UIIcon = transform.Find("icon").GetComponent<UISprite> ();
	}
}
