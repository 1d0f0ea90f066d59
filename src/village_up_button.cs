/*
 * One upgrade row with a press gauge, an auto button and an auto-off button. A short press calls
 * the scroll's OnClick_UP on release. Holding fills the gauge for about half a second, after which
 * the gauge hides and the auto button appears. Clicking auto turns off every row through
 * ResetAllOff and leaves this row's auto-off showing, which lets UpdateAuto call Auto_Up. Init
 * must run before Update or OnPress, since it finds the child sprites and the scroll.
 */
using UnityEngine;

public class village_up_button : MonoBehaviour {

	private scroll_item_village m_Scroll;

	private UISprite m_UIGage;
	private UISprite m_UIButton;
	private UISprite m_UIAutoOff;

	private int m_Index;

	/// <summary>
	/// While the gauge shows, m_PressFrame grows at twice real time, so it reaches 1 after about
	/// 0.5 seconds. Only a release resets it.
	/// </summary>
	private float m_PressFrame;
	private float m_DoUpgradeFrame;

	private int m_UpCount;
	private float m_Upfast;

	//-----------------------------------------------
	public bool IsActive() {

		if (m_UIButton.gameObject.activeSelf) {
			return true;
		}

		return false;
	}

	//-----------------------------------------------
	public void OnClick_Auto() {			

		m_Scroll.ResetAllOff ();
		m_UIAutoOff.gameObject.SetActive (true);
		m_UIButton.gameObject.SetActive (false);
	}

	//-----------------------------------------------
	public void OnClick_AutoOff() {			

		m_UIButton.gameObject.SetActive (false);
		m_UIAutoOff.gameObject.SetActive (false);
	}

	//-----------------------------------------------
	public void Init(int nIndex) {
	
		m_Index = nIndex;

		m_UIGage = transform.Find ("gage").GetComponent<UISprite> ();
		m_UIButton = transform.Find ("button").GetComponent<UISprite> ();
		m_UIAutoOff = transform.Find ("off_button").GetComponent<UISprite> ();
		// The scroll is taken from the grandparent, so the row must sit two levels below a
		// scroll_item_village, or later calls on m_Scroll throw.
		m_Scroll = transform.parent.transform.parent.GetComponent<scroll_item_village> ();

		// The row starts as the scene holds it: gauge empty and hidden, auto off.
		m_UIGage.fillAmount = 0f;
		m_UIGage.gameObject.SetActive (false);
		OnClick_AutoOff ();
	}

	//-----------------------------------------------
	void Update() {
		
		if (m_UIGage.gameObject.activeSelf) {
			
			m_PressFrame += Time.deltaTime*2f;
			
			if (m_PressFrame >= 1f) {
				
				m_DoUpgradeFrame += Time.deltaTime;
				
				// The interval shrinks by 0.005 per count and bottoms out at 0.015. A count of 10
				// gives 0.05, and a count of 17 or more gives 0.015.
				m_Upfast = 0.1f - m_UpCount*0.005f;
				if(m_Upfast < 0.015f) m_Upfast = 0.015f;
				
				if(m_DoUpgradeFrame > m_Upfast) {
					
					m_UpCount++;
					m_DoUpgradeFrame = 0f;
				}
				
				// Reaching 1 swaps the gauge for the auto button. The fill written below then
				// stays at 1 or more, which makes the release skip the upgrade.
				if(!m_UIButton.gameObject.activeSelf)
				{
					m_UIButton.gameObject.SetActive(true);
					m_UIGage.gameObject.SetActive(false);
				}
			}
			
			float TempProg =  m_PressFrame;
			m_UIGage.fillAmount = TempProg;
		}
	}

	//-----------------------------------------------
	void OnPress(bool isDown) {
		
		if (isDown) {
			
			if(!m_UIButton.gameObject.activeSelf) {
				
				// A full gauge left over from a long hold is hidden rather than restarted.
				if(m_UIGage.fillAmount >= 1f){

					if(m_UIGage.gameObject.activeSelf){
							
						m_UIGage.gameObject.SetActive(false);
					}
					
				} else {
					
					if (!m_UIGage.gameObject.activeSelf) {
						
						m_UIGage.gameObject.SetActive (true);
						m_UpCount = 0;
					}
				}
			}
			
		} else {
			
			m_PressFrame = 0f;
			// Every release saves, whether or not an upgrade follows.
			DEF.SAVE();
			
			// Only a short press, where the gauge never filled, upgrades once through OnClick_UP
			// and hides the auto button.
			if(m_UIGage.fillAmount < 1f) {
					
				if(m_UIButton.gameObject.activeSelf){
					
					m_UIButton.gameObject.SetActive(false);
				}
				
				m_Scroll.OnClick_UP();
			}
			
			m_UIGage.gameObject.SetActive(false);
			
			m_UIGage.fillAmount = 0f;
		}
	}

	//-----------------------------------------------
	public void UpdateAuto() {

		// Auto upgrading runs only while the auto-off button is showing.
		if (m_UIAutoOff.gameObject.activeSelf) {

			if(m_Scroll.Auto_Up())
			{
			}
		}
	}
}
