/*
 * Drives one walker sprite frame by frame. ResetPosition starts it at a fixed point when it is
 * idle. Update then fades it in while it slides left, and once it passes x = -110 it fades out
 * over ten frames and returns to idle.
 */
using UnityEngine;

public class village_people : MonoBehaviour {

	private Vector3 m_TempVec;

	//-----------------------------------------------
	private int		m_Move;
	private int		m_Out;

	//-----------------------------------------------
	public void Init() {
		
		m_Move = 0;
		GetComponent<UISprite>().alpha = 0f;
	}

	//-----------------------------------------------
	public bool ResetPosition() {

		// An m_Move of zero means idle. A walker that is already moving is not restarted, and the
		// method returns false.
		if (m_Move == 0) {
			
			int TempNumber = Random.Range(0,1);
			
			m_TempVec.Set(70f,-23f,0f);
			transform.localPosition = m_TempVec;

			m_Move = 1;
			m_Out = 0;
			
			GetComponent<UISprite>().alpha = 0f;
			
			return true;
		}
		
		return false;
	}
	
	//-----------------------------------------------
	void Update() {
		
		// Movement and fades advance once per frame and are not scaled by Time.deltaTime, so their
		// speed follows the frame rate.
		if(m_Move > 0) {

			m_Move++;
			
			if(m_Move <= 102)
				GetComponent<UISprite>().alpha = (m_Move-2)*0.01f;
			
			m_TempVec = transform.localPosition;
			m_TempVec.x -= 0.15f;
			transform.localPosition = m_TempVec;
			
			if(m_TempVec.x < -110f) {
				
				if(m_Out == 0) {
					
					m_Out = 1;
				}
			}
			
			if (m_Out > 0) {
				
				m_Out ++;
				// m_Out reaches 2 on the first fade frame, which gives alpha 0.9. At 11 the method
				// resets both counters and hides the sprite.
				GetComponent<UISprite>().alpha = 1f-((m_Out-1)*0.1f);
				
				if(m_Out > 10) {
					
					m_Out = 0;
					m_Move = 0;
					GetComponent<UISprite>().alpha = 0f;
				}
			}
		}
	}	
}
