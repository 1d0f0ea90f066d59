using UnityEngine;

/// <summary>
/// Lock mode of the quit popup: the game keeps running under a cover that blocks every touch and the
/// back key, until all the X marks are pressed within 5 seconds.
/// </summary>
public class Field_Lock : MonoBehaviour
{
	const float UNLOCK_TIME = 5f;

	pop_game_over	m_POPGameOver;
	GameObject		m_UILock;
	GameObject[]	m_UIX = new GameObject[4];
	float			m_Timer = -1f;		// below 0 while no X has been pressed

	public void Init(pop_game_over nPOP)
	{
		m_POPGameOver = nPOP;
		m_UILock = transform.Find("pop").gameObject;
		m_UILock.transform.Find("title").GetComponent<UILabel>().text = GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_LOCK_TITLE);
		m_UILock.transform.Find("text").GetComponent<UILabel>().text = GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_LOCK);
		for(int i = 0; i < m_UIX.Length; i++)
		{
			m_UIX[i] = m_UILock.transform.Find("x_" + (i + 1)).gameObject;
		}
		m_UILock.SetActive(false);
	}

	public bool IsLock()
	{
		return m_UILock.activeSelf;
	}

	public void OnClick_Lock()
	{
		m_POPGameOver.Close_ByLock();
		m_UILock.SetActive(true);
		ResetX();
	}

	public void OnClick_X1() { PressX(0); }
	public void OnClick_X2() { PressX(1); }
	public void OnClick_X3() { PressX(2); }
	public void OnClick_X4() { PressX(3); }

	void PressX(int nIndex)
	{
		if(m_Timer < 0f) m_Timer = 0f;
		m_UIX[nIndex].SetActive(false);

		for(int i = 0; i < m_UIX.Length; i++)
		{
			if(m_UIX[i].activeSelf) return;
		}

		// Every X is down in time: unlock and show the quit popup again.
		m_Timer = -1f;
		m_UILock.SetActive(false);
		m_POPGameOver.Open_ByLock();
	}

	void ResetX()
	{
		m_Timer = -1f;
		for(int i = 0; i < m_UIX.Length; i++)
		{
			m_UIX[i].SetActive(true);
		}
	}

	void Update()
	{
		if(m_Timer >= 0f)
		{
			m_Timer += Time.deltaTime;
			if(m_Timer > UNLOCK_TIME) ResetX();
		}
	}
}
