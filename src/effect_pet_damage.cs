/*
 * Awake finds the field and this object's sprite renderer; Init clears the created flag and hides
 * the object.
 */
using UnityEngine;
using System.Text;

public class effect_pet_damage:MonoBehaviour
{
	bool 				m_Create;
	
	SpriteRenderer 		m_UIEffect;
	
	Vector3 			m_TempVec;
	
	field 				m_Field;
		
	StringBuilder 		m_TempStr	=	new StringBuilder();
	
	public void Init()
	{
		m_Create			=	false;
		
		this.gameObject.SetActive(false);
	}

	void Awake()
	{
		m_Field		=	GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();

		m_UIEffect	=	transform.GetComponent<SpriteRenderer>();
	}
}
