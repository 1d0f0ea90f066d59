/*
 * Init clones the child "people" object ten times under the same parent and initializes each
 * clone. It then hides the original, so only the clones remain visible.
 */
using UnityEngine;

public class village_motion : MonoBehaviour {

	private village_people[]	m_UIPeople;

	//-----------------------------------------------
	private float	m_Frame;
	private float	m_RandomTime;

	//-----------------------------------------------
	public void Init() {
		
		m_UIPeople = new village_people[10];
		village_people TempPrefab = transform.Find("people").GetComponent<village_people>();
		
		for(int i = 0; i < m_UIPeople.Length; i++) {
			
			// Each clone copies the template's world position, and its localScale is reset to 1
			// after it is reparented.
			m_UIPeople[i] = Instantiate(TempPrefab,TempPrefab.transform.position,Quaternion.identity) as village_people;
			m_UIPeople[i].transform.parent = TempPrefab.transform.parent;
			m_UIPeople[i].transform.localScale = new Vector3(1,1,1);
			m_UIPeople[i].Init();
		}
		
		// The template is hidden only after cloning, because Instantiate copies the active state,
		// and this keeps the clones active.
		TempPrefab.gameObject.SetActive(false);
	}

	//-----------------------------------------------
	void Update() {
	}
}
