/*
 * Animates its object each frame, either swaying it side to side or up and down by m_Move per
 * frame, or spinning it steadily about z.
 */
using UnityEngine;

[System.Serializable]
public class move : MonoBehaviour
{
    public enum Direct : int { left_right, up_down, spin }
    public Direct m_Direct;
    public float m_Move;

    int m_Timer;


   Vector3 m_TempVec;

    void Update () {
        m_Timer++;
		m_TempVec=transform.localPosition;
        if (m_Direct == Direct.left_right)
        {
            // Ten frames one way, then ten frames back, so the object shifts by 10 * m_Move and
            // returns every 20 frames.
            if (m_Timer % 20 < 10) m_TempVec.x-=m_Move;
            else m_TempVec.x+=m_Move;
            transform.localPosition=m_TempVec;
        }
        else if (m_Direct == Direct.up_down)
        {
            if (m_Timer%20<10) m_TempVec.y -= m_Move;
            else m_TempVec.y += m_Move;
            transform.localPosition = m_TempVec;
        }else
        {
			m_TempVec=transform.eulerAngles;
            m_TempVec.z += m_Move;
            transform.eulerAngles=m_TempVec;
        }
	}
}
