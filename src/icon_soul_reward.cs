/*
 * Shows one reward icon by kind and returns the text to display beside it. Init finds the child
 * sprites once. Refresh then hides them all, turns on the one that matches the SORT, and returns
 * nSortInfo as a string.
 */
using UnityEngine;

public class icon_soul_reward : MonoBehaviour {

	/// <summary>
	/// Values start at 0 and count up in the order shown.
	/// </summary>
	public enum	SORT
	{
		CASH		= 0,
		SOUL		,
		RUBY		,
		BASE		,
		PLUS		,
		PLUS_BLESS	,
		RING		,
		WEAPON		,
	}

	UISprite	m_UICash;
	UISprite	m_UISoul;
	UISprite	m_UIRuby;
	UISprite	m_UIBase;
	UISprite	m_UIPlus;

	UISprite	m_UIRing;
	UISprite	m_UIRingBack;
	UISprite	m_UIArmor;

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	public string	Refresh(SORT nSort, int nSortInfo)
	{
		m_UICash.gameObject.SetActive(false);
		m_UISoul.gameObject.SetActive(false);
		m_UIRuby.gameObject.SetActive(false);
		m_UIBase.gameObject.SetActive(false);
		m_UIPlus.gameObject.SetActive(false);
		m_UIRing.gameObject.SetActive(false);
		m_UIArmor.gameObject.SetActive(false);

		if(nSort == SORT.CASH)
		{
			m_UICash.gameObject.SetActive(true);
			return nSortInfo.ToString();
		}
		else if(nSort == SORT.SOUL)
		{
			m_UISoul.gameObject.SetActive(true);
			return nSortInfo.ToString();
		}
		else if(nSort == SORT.RUBY)
		{
			m_UIRuby.gameObject.SetActive(true);
			return nSortInfo.ToString();
		}
		else if(nSort == SORT.BASE)
		{
			m_UIBase.gameObject.SetActive(true);
			return nSortInfo.ToString();
		}
		else if(nSort == SORT.PLUS)
		{
			// PLUS and PLUS_BLESS share one sprite object and differ only by sprite name.
			m_UIPlus.gameObject.SetActive(true);
			m_UIPlus.spriteName = "soul_item_weapon";
			return nSortInfo.ToString();
		}
		else if(nSort == SORT.PLUS_BLESS)
		{
			m_UIPlus.gameObject.SetActive(true);
			m_UIPlus.spriteName = "soul_item_weapon2";
			return nSortInfo.ToString();
		}

		// Sorts not handled above leave every item hidden and return "error".
		return "error";
	}

	public	void	Init()
	{
		m_UICash	 	= transform.Find("item_cash").GetComponent<UISprite>();
		m_UISoul	 	= transform.Find("item_soul").GetComponent<UISprite>();
		m_UIRuby	 	= transform.Find("item_ruby").GetComponent<UISprite>();
		m_UIBase		= transform.Find("item_base").GetComponent<UISprite>();
		m_UIPlus		= transform.Find("item_plus").GetComponent<UISprite>();

		m_UIRing		= transform.Find("item_ring").GetComponent<UISprite>();
		m_UIRingBack	= m_UIRing.transform.Find("back").GetComponent<UISprite>();

		m_UIArmor		= transform.Find("item_weapon").GetComponent<UISprite>();
	}
}
