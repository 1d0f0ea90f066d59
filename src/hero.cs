/*
 * Each frame sets the skeleton slot named by m_Slot, on this object's SkeletonAnimation, to the
 * attachment named by m_Head.
 */
using UnityEngine;
using Spine.Unity;
using Spine;


public class hero : MonoBehaviour {

	[SpineSlot]
	public 	string	m_Slot;
	[SpineAttachment(true, false, false, "Sward")]
	public	string	m_Head;

	SkeletonAnimation	m_Animation;

	void		Start()
	{
		m_Animation	= transform.GetComponent<SkeletonAnimation>();
	}

	void		Update()
	{
		m_Animation.skeleton.SetAttachment(m_Slot, m_Head);
	}
}
