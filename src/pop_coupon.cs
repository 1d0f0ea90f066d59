using UnityEngine;
using System.Collections;

/// <summary>
/// Coupon entry of the settings popup. The code goes to the game's server, which puts the coupon's
/// gift in the player's gift box; the gift is then collected there.
/// </summary>
public class pop_coupon : MonoBehaviour
{
	UIInput		m_UIInput;
	GameObject	m_UINetwork;
	motion_pop	m_POPSuccess;
	motion_pop	m_POPFail;
	motion_pop	m_POPAlready;
	pop			m_POP;
	bool		m_Send = false;

	public void Open()
	{
		gameObject.SetActive(true);
		m_UIInput.value = string.Empty;
		m_UINetwork.SetActive(false);
		m_POPSuccess.gameObject.SetActive(false);
		m_POPFail.gameObject.SetActive(false);
		m_POPAlready.gameObject.SetActive(false);
	}

	public void OnClick_Send()
	{
		string tCode = m_UIInput.value.Trim();
		if(tCode.Length == 0 || m_Send)
			return;

		// The gift box belongs to the ranking ID.
		if(DEF.gRankingID.Length < 1)
		{
			m_POP.Open("alert_need_rankid");
			return;
		}

		StartCoroutine(SendCoupon(tCode));
	}

	/// <summary>
	/// Answers: "OK" (the gift is in the gift box), "FAIL$ALREADY" (this ID used it), any other
	/// "FAIL$..." (no such coupon).
	/// </summary>
	IEnumerator SendCoupon(string nCode)
	{
		m_Send = true;
		m_UINetwork.SetActive(true);

		WWWForm tForm = new WWWForm();
		tForm.AddField("page", "sc_coupon");
		tForm.AddField("id", DEF.gRankingID);
		tForm.AddField("coupon", nCode);
		tForm.AddField("phone", DEF_DEVICE.gTEL);
		tForm.AddField("version", DEF_DEVICE.gVERSION_CODE);
		tForm.AddField("package", DEF_DEVICE.gPackage);
		tForm.AddField("market", RootInit.MARKET);
		tForm.AddField("language", RootInit.LANGUAGE);

		WWW tWeb = new WWW("http://ranking.example/sc_gate_ver2", tForm);
		yield return tWeb;

		m_UINetwork.SetActive(false);
		m_Send = false;

		if(string.IsNullOrEmpty(tWeb.error) && tWeb.text.Equals("OK"))
		{
			m_UIInput.value = string.Empty;
			m_POPSuccess.Play();
			GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>().RefreshGift();
		}
		else if(string.IsNullOrEmpty(tWeb.error) && tWeb.text.Equals("FAIL$ALREADY"))
		{
			m_POPAlready.Play();
		}
		else
		{
			DEF.DEBUG("[coupon] " + (tWeb.error ?? tWeb.text));
			m_POPFail.Play();
		}
	}

	void Awake()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIInput = transform.Find("Input").GetComponent<UIInput>();
		m_UINetwork = transform.Find("network").gameObject;
		m_POPSuccess = transform.Find("pop_success").GetComponent<motion_pop>();
		m_POPFail = transform.Find("pop_fail").GetComponent<motion_pop>();
		m_POPAlready = transform.Find("pop_already").GetComponent<motion_pop>();
	}
}
