/*
 * Offers a restore-purchases button on iOS and in the macOS editor, and shows a result popup when
 * a restore finishes. Restoring resets the static gIng to -100 and starts the restore through
 * MyIAP_IOS. Update then polls gIng each frame and opens the popup with the success or empty text.
 * On other platforms Awake hides the object and leaves the popup references unset.
 */
using UnityEngine;
using LitJson;

public class pop_ios_recovery : MonoBehaviour
{
	// =======================================================================================================
	// ==	Internal methods																				=
	// =======================================================================================================
	/* delegate */	void Awake()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
		{
			this.gameObject.SetActive (true);
			m_POPResult = this.transform.Find ("pop_finish").gameObject;
			m_POPResultSuccessText = m_POPResult.transform.Find ("text_finish").gameObject;
			m_POPResultEmptyText = m_POPResult.transform.Find ("text_empty").gameObject;
		}
		else
		{
			this.gameObject.SetActive (false);
		}
	}
	/* delegate */	public void OnClick_Restore()
	{
		// gIng is reset before the request so a code left from an earlier restore cannot reopen
		// the popup.
		gIng = -100;
		m_POPResult.gameObject.SetActive (false);
		m_POPResultSuccessText.gameObject.SetActive (false);
		m_POPResultEmptyText.gameObject.SetActive (false);
		MyIAP_IOS.GetInstance().RestoreCompletedTransactions ();
	}
	/* delegate */	public void OnClick_OK()
	{
		gIng = -100;
		m_POPResult.gameObject.SetActive (false);
		m_POPResultSuccessText.gameObject.SetActive (false);
		m_POPResultEmptyText.gameObject.SetActive (false);
	}
	/* delegate */	void Update()
	{
		if(gIng == -1)			// 영수증 정보가 없음
		{
			m_POPResult.gameObject.SetActive (true);
			m_POPResultSuccessText.gameObject.SetActive (false);
			m_POPResultEmptyText.gameObject.SetActive (true);
			// Setting 100 stops Update from reopening the popup on later frames.
			gIng = 100;
		}
		else if (gIng == 0
			|| gIng == 1
			|| gIng == 2)
		{
			// Codes 0, 1 and 2 all show the success text.
			m_POPResult.gameObject.SetActive (true);
			m_POPResultSuccessText.gameObject.SetActive (true);
			m_POPResultEmptyText.gameObject.SetActive (false);
			gIng = 100;
		}
		
	}	

	// =======================================================================================================
	// ==	Internal data																				=
	// =======================================================================================================
	public static int gIng = -100;
	private GameObject m_POPResult;
	private GameObject m_POPResultSuccessText;
	private GameObject m_POPResultEmptyText;


}
