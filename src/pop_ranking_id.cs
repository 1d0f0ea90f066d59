/*
 * Registers a ranking ID. The player types a name that onChangeInput filters, then OnClick_Make
 * checks it and posts it with the device's tel field to the ranking server, and the checkID
 * coroutine shows the outcome. On success the ID is stored in DEF, passed to
 * InitGame.DetectRankID, and the parent pop_ranking is told to initialise rankings. Open and
 * OnClick_Retry reset the result panel and its status labels.
 */
using UnityEngine;
using System.Collections;

public class pop_ranking_id : MonoBehaviour {

	pop_ranking m_POPRanking;
	pop			m_POP;
	UISprite	m_UIPOP;
	UIInput		m_UIInput;
	UnityEngine.GameObject	m_POPResult;
	UILabel		m_UIIng;
	UILabel		m_UIFail;
	UILabel		m_UIAlready;
	UILabel		m_UIError;

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();

	public void Open () {
		gameObject.SetActive(true);
		m_POPResult.gameObject.SetActive(false);
		m_UIIng.gameObject.SetActive(false);
		m_UIFail.gameObject.SetActive(false);
		m_UIAlready.gameObject.SetActive(false);
		m_UIError.gameObject.SetActive(false);
		// The label gets a prompt string, which OnClick_Make later treats as empty input.
		m_UIInput.label.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_INPUT_RAININGID);
	}
	public void OnClick_Make() {
		// Label text starting with "[" is taken as the prompt still being shown.
		if( m_UIInput.label.text.Length < 3 ) {
			return;
		}
		if( m_UIInput.label.text.StartsWith("[") ) {
			DEF.DEBUG( "No Input" );
			return;
		}

		string	tempString = m_UIInput.label.text;
		tempString = tempString.ToLower();
		// The words are matched on a lowered copy, so case does not matter, but the unlowered text
		// is what gets sent.
		if( tempString.Contains("sex") || tempString.Contains("fuck") ) {
			m_POP.Open("alert_false_id");
			return;
		}

		WWWForm	form = new WWWForm();
		form.AddField("page", "sc_makeid_ver3");
		form.AddField("id", m_UIInput.label.text);
		form.AddField("tel", DEF_DEVICE.gTEL);
		WWW	www = new WWW("http://ranking-server.example/sc_gate_ver2", form);
		StartCoroutine(checkID(www));
	}
	IEnumerator checkID( WWW www ) {
		// The "ing" label stays visible while the request is in flight.
		m_POPResult.gameObject.SetActive(true);
		m_UIIng.gameObject.SetActive(true);
		yield return www;
		m_UIIng.gameObject.SetActive(false);
		DEF.DEBUG( "#########################" );
		DEF.DEBUG( www.text );
		DEF.DEBUG( "#########################" );

		if( www.error == null ) {
			if( www.text.StartsWith("success") ) {
				gameObject.SetActive(false);
				m_POPResult.gameObject.SetActive(false);
				DEF.gRankingID = m_UIInput.label.text;
				InitGame.DetectRankID( DEF.gRankingID );
				m_POPRanking.InitRanking();
			}
			else if( www.text.StartsWith("already_make") ) {
				m_UIAlready.gameObject.SetActive(true);
				// A reply like "already_make#abc" shows "abc" in the already label's id child.
				string[] tempTx = www.text.Split('#');
				m_UIAlready.transform.Find("id").GetComponent<UILabel>().text = tempTx[1];
			}
			else {
				m_UIFail.gameObject.SetActive(true);
			}
		}
		else {
			m_UIError.gameObject.SetActive(true);
		}
		yield return null;
	}

	/// <summary>
	/// Hides the result panel so the player is back at the input.
	/// </summary>
	public void OnClick_Retry() {
		m_UIIng.gameObject.SetActive(false);
		m_UIFail.gameObject.SetActive(false);
		m_UIAlready.gameObject.SetActive(false);
		m_POPResult.gameObject.SetActive(false);
		m_UIError.gameObject.SetActive(false);
	}


	void	Awake() {
		m_POPRanking	= transform.parent.GetComponent<pop_ranking>();
		m_POP			= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIPOP			= transform.Find("pop").GetComponent<UISprite>();
		m_UIInput		= m_UIPOP.transform.Find("Input").GetComponent<UIInput>();
		m_POPResult		= m_UIPOP.transform.Find("result").gameObject;
		m_UIIng			= m_POPResult.transform.Find("ing").GetComponent<UILabel>();
		m_UIFail		= m_POPResult.transform.Find("fail").GetComponent<UILabel>();
		m_UIAlready		= m_POPResult.transform.Find("already").GetComponent<UILabel>();
		m_UIError		= m_POPResult.transform.Find("error").GetComponent<UILabel>();
	}

	public void onChangeInput()
	{
		// Keeps only ASCII letters and digits from the first ten characters. Dropped characters
		// still count toward the ten, so "ab-cdefghijk" becomes "abcdefghi".
		string	tempVal = m_UIInput.value;
		string	tempStr = string.Empty;
		int		length = 0;
		foreach( char temp in tempVal ) {
			++length;
			if( length <= 10 ) {
				if( temp >= 'a' && temp <= 'z' ) {
					tempStr += temp;
				}
				else if( temp >= 'A' && temp <= 'Z' ) {
					tempStr += temp;
				}
				else if( temp >= '0' && temp <= '9' ) {
					tempStr += temp;
				}
			}
		}
		m_UIInput.value = tempStr;
	}
}
