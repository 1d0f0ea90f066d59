/*
 * Nudges the object sideways after MoveEffect is called: over the next six Update frames its local
 * x is set to 5, 4, 3, 2, 1 and then 0, after which the effect stops. Only x changes.
 */
using UnityEngine;

public class scroll_item_motion : MonoBehaviour {
	Vector3 m_TempVec;
	int m_MoveEffect;
	
	public void MoveEffect() {
		m_MoveEffect = 1;
	}
	
	void Update() {
		UpdateMoveEffect();
	}
	
	void UpdateMoveEffect() {
		// The counter runs from 2 to 7; at 7 it resets to 0, so x ends at 0.
		if (m_MoveEffect > 0) {
			m_MoveEffect ++;
			int nX = 0;
			
			if (m_MoveEffect == 2) {
				nX = 5;
			} else
			if (m_MoveEffect == 3) {
				nX = 4;
			} else
			if (m_MoveEffect == 4) {
				nX = 3;
			} else
			if (m_MoveEffect == 5) {
				nX = 2;
			} else
			if (m_MoveEffect == 6) {
				nX = 1;
			} else
			if (m_MoveEffect == 7) {
				nX = 0;
				m_MoveEffect = 0;
			}
			
			m_TempVec = transform.localPosition;
			// x is set outright rather than offset, so the row always settles at local x 0.
			m_TempVec.x = nX;
			transform.localPosition = m_TempVec;
		}
	}
}
