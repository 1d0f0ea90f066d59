/*
 * Shows a chain of up to six nested arrow sprites, activating the first nCount and hiding the
 * rest. It finds the sprites by walking down a child named "arrow" under each previous sprite,
 * either in Awake or again through Load. Show also activates this object and can recentre it
 * horizontally, while JustShow only toggles the sprites.
 */
using UnityEngine;

public class ug_arrow : MonoBehaviour {

	private Vector3 m_TempVec;

	/// <summary>
	/// Awake or Load must fill all six slots before Show or JustShow runs, since both touch every
	/// entry.
	/// </summary>
	private UISprite[] m_UIArrow = new UISprite[6];

	//-----------------------------------------------
	public void Show(int nCount,bool nPosCenter,int nGab = 0) {
		gameObject.SetActive (true);

		int TempWidth = 0;
		for (int i=0; i<m_UIArrow.Length; i++) {
			// A count above six shows all six arrows, and zero or a negative count hides them all.
			if (i < nCount) {
				m_UIArrow[i].gameObject.SetActive(true);
				// The gap is added once for each visible arrow after the first, so nCount = 4 with
				// nGab = 20 gives a width of 60.
				if(i > 0)TempWidth += nGab;
			} else {
				m_UIArrow[i].gameObject.SetActive(false);
			}
		}

		if (nPosCenter) {
			m_TempVec = transform.localPosition;
			// Shifts left by half the width, truncated, so a width of 60 puts x at -30. Only x
			// changes.
			m_TempVec.x = -(int)(TempWidth*0.5f);
			transform.localPosition = m_TempVec;
		}
	}

	//-----------------------------------------------
	public void JustShow(int nCount) {
		for (int i=0; i<m_UIArrow.Length; i++) {
			if (i < nCount) {
				m_UIArrow[i].gameObject.SetActive(true);
			} else {
				m_UIArrow[i].gameObject.SetActive(false);
			}
		}
	}

	//-----------------------------------------------
	void Awake() {

		m_UIArrow [0] = transform.GetComponent<UISprite> ();
		m_UIArrow [1] = m_UIArrow [0].transform.Find ("arrow").GetComponent<UISprite> ();
		m_UIArrow [2] = m_UIArrow [1].transform.Find ("arrow").GetComponent<UISprite> ();
		m_UIArrow [3] = m_UIArrow [2].transform.Find ("arrow").GetComponent<UISprite> ();
		m_UIArrow [4] = m_UIArrow [3].transform.Find ("arrow").GetComponent<UISprite> ();
		m_UIArrow [5] = m_UIArrow [4].transform.Find ("arrow").GetComponent<UISprite> ();
	}

	//-----------------------------------------------
	public void Load() {

		// Rebuilds the array so that it works even before Awake has run. If any level lacks a
		// child named "arrow", Find returns null and the GetComponent call throws.
		m_UIArrow = new UISprite[6];
		m_UIArrow [0] = transform.GetComponent<UISprite> ();
		m_UIArrow [1] = m_UIArrow [0].transform.Find ("arrow").GetComponent<UISprite> ();
		m_UIArrow [2] = m_UIArrow [1].transform.Find ("arrow").GetComponent<UISprite> ();
		m_UIArrow [3] = m_UIArrow [2].transform.Find ("arrow").GetComponent<UISprite> ();
		m_UIArrow [4] = m_UIArrow [3].transform.Find ("arrow").GetComponent<UISprite> ();
		m_UIArrow [5] = m_UIArrow [4].transform.Find ("arrow").GetComponent<UISprite> ();
	}
}
