/*
 * Confirmation popup for spending one of five currencies. Open records the amount and currency,
 * shows the matching label and starts a short scale-in animation that Update steps each frame.
 * OnClick_Buy only checks the balance and raises m_OK; spending happens in UseItem, which checks
 * again before deducting. IsOK and IsCancel each report their flag once and clear it on read, so
 * they can be polled. A shortfall opens a named alert through the shared pop component.
 */
using UnityEngine;

public class pop_confirm : MonoBehaviour {
	
	/// <summary>
	/// SOUL has no branch of its own and takes the final else everywhere; RUBY reuses the soul
	/// label with a different icon.
	/// </summary>
	public enum ICON{CASH, EMBLE, SOUL, RUBY, SOUL_BASE}

	/// <summary>
	/// Amount in whichever currency m_IsCash names, not only cash.
	/// </summary>
	long m_Cash;
	ICON m_IsCash;
	bool m_OK;
	bool m_Cancel;
	Vector3 m_TempVec;
	
	UISprite m_UIPOP;
	
	UILabel m_UICash;
	UILabel m_UIEmble;
	UILabel m_UISoul;
	UILabel m_UIBase;
	UISprite m_UISoulIcon;
	UILabel m_UITitle;
	pop m_POP;
	/// <summary>
	/// Animation frame counter; 0 means idle.
	/// </summary>
	int		m_OpenTimer;
	
	public void Open(long nCash, ICON nIcon)
	{
		m_Cash = nCash;
		m_IsCash = nIcon;
		
		this.gameObject.SetActive (true);
		
		m_UICash.gameObject.SetActive (false);
		m_UIEmble.gameObject.SetActive (false);
		m_UISoul.gameObject.SetActive (false);
		m_UIBase.gameObject.SetActive (false);
		
		if (nIcon == ICON.CASH) {
			m_UICash.gameObject.SetActive (true);
				
			m_UICash.text = nCash.ToString ();
		} else if (nIcon == ICON.EMBLE) {
			m_UIEmble.gameObject.SetActive (true);			
				
			// Emble amounts go through DEF_String.ShowShort; the other currencies show the plain
			// number.
			m_UIEmble.text = DEF_String.ShowShort(nCash.ToString ());
		} else if (nIcon == ICON.RUBY) {
			m_UISoul.gameObject.SetActive (true);
			
			m_UISoul.text = nCash.ToString();
			// Ruby and soul share one label, so the icon is set on every open.
			m_UISoulIcon.spriteName = "ruby";
		} else if (nIcon == ICON.SOUL_BASE) {
			m_UIBase.gameObject.SetActive (true);			
				
			m_UIBase.text = nCash.ToString ();
		} else {
			m_UISoul.gameObject.SetActive (true);
			
			m_UISoul.text = nCash.ToString();
			m_UISoulIcon.spriteName = "magic";
		}	
		
		m_OpenTimer = 1;
		
		m_OK = false;
		m_Cancel = false;
		
		// The title is reset on every Open, so setTitle must be called after Open to take effect.
		m_UITitle.text = GLOBAL.CONFIRM_TITLE_1;
	}

	public void setTitle(string nTitle) {
		m_UITitle.text = nTitle;
	}
	
	public void OnClick_Close()
	{
		this.gameObject.SetActive (false);
		m_Cancel = true;
	}
	
	/// <summary>
	/// Checks the balance without spending. On a shortfall, OnClick_Close sets m_Cancel before the
	/// alert opens, so IsCancel reports it.
	/// </summary>
	public void OnClick_Buy()
	{
		
		if(m_IsCash == ICON.CASH)
		{
			if (DEF.Cash >= m_Cash) {
				m_OK = true;
				this.gameObject.SetActive(false);
			}else{
				OnClick_Close ();
				m_POP.Open("alert_less_cash");
			}
		}else if(m_IsCash == ICON.EMBLE)
		{
			if (DEF.Emble >= m_Cash) {
				m_OK = true;
				this.gameObject.SetActive(false);
			}else{
				OnClick_Close ();
				m_POP.Open("alert_less_emble");
			}
		}
		else if(m_IsCash == ICON.RUBY)
		{
			if (DEF.Ruby >= m_Cash) {
				m_OK = true;
				this.gameObject.SetActive(false);
			}else{
				OnClick_Close ();
				m_POP.Open("alert_less_ruby");
			}
		}
		else if(m_IsCash == ICON.SOUL_BASE)
		{
			if (DEF.gSoulItemBase >= m_Cash) {
				m_OK = true;
				this.gameObject.SetActive(false);
			}else{
				OnClick_Close ();
				m_POP.Open("alert_less_soulbase");
			}
		}
		else{
			if (DEF.Soul >= m_Cash) {
				m_OK = true;
				this.gameObject.SetActive(false);
			}else{
				OnClick_Close ();
				m_POP.Open("alert_less_soul");
			}
		}
		
	}
	
	/// <summary>
	/// Rechecks and deducts by passing a negative amount to the DEF spend method; SOUL_BASE
	/// subtracts from the field directly. Example: Cash 100 and m_Cash 30 call UseCash(-30) and
	/// return true.
	/// </summary>
	public bool UseItem()
	{
		
		if(m_IsCash == ICON.CASH)
		{		
			if (DEF.Cash >= m_Cash) {
				DEF.UseCash(-m_Cash);
				return true;
			}else{
				m_POP.Open("alert_less_cash");
				return false;
			}
		}else if(m_IsCash == ICON.EMBLE)
		{
			if (DEF.Emble >= m_Cash) {
				DEF.UseEmble (-m_Cash);
				return true;
			}else{
				m_POP.Open("alert_less_emble");
				return false;
			}
		}
		else if(m_IsCash == ICON.RUBY)
		{
			if (DEF.Ruby >= m_Cash) {
				DEF.UseRuby (-m_Cash);
				return true;
			}else{
				m_POP.Open("alert_less_ruby");
				return false;
			}
		}
		else if(m_IsCash == ICON.SOUL_BASE)
		{
			if (DEF.gSoulItemBase >= m_Cash) {
				DEF.gSoulItemBase -= m_Cash;
				return true;
			}else{
				m_POP.Open("alert_less_soulbase");
				return false;
			}
		}
		else{
			if (DEF.Soul >= m_Cash) {
				DEF.UseSoul (-m_Cash);
				return true;
			}else{
				m_POP.Open("alert_less_soul");
				return false;
			}
		}
	}
	
	/// <summary>
	/// Returns true at most once for each accepted buy.
	/// </summary>
	public bool IsOK()
	{
		if (m_OK) {
			m_OK=false;
			return true;
		}
		
		return false;
	}
	
	public bool IsCancel()
	{
		if (m_Cancel) {
			m_Cancel=false;
			return true;
		}
		return false;
	}
	
	
	void Awake(){
		m_POP = UnityEngine.GameObject.Find ("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop> ();
		m_UIPOP = this.transform.Find ("pop").GetComponent<UISprite> ();
		
		m_UICash = m_UIPOP.transform.Find ("cash").GetComponent<UILabel> ();
		m_UIEmble = m_UIPOP.transform.Find ("emble").GetComponent<UILabel> ();
		m_UISoul = m_UIPOP.transform.Find ("soul").GetComponent<UILabel> ();
		m_UISoulIcon = m_UISoul.transform.Find ("icon").GetComponent<UISprite> ();
		m_UITitle = m_UIPOP.transform.Find ("title").GetComponent<UILabel> ();
		m_UIBase = m_UIPOP.transform.Find ("base").GetComponent<UILabel> ();
	
	}
	
	/// <summary>
	/// The back key closes the popup, which counts as a cancel.
	/// </summary>
	void Update () {

		UpdateOpen ();

		if(DEF.gBACKKEY){
			
			OnClick_Close();
			
			DEF.gBACKKEY = false;
		}
	}
	
	/// <summary>
	/// Trace: Open sets the timer to 1; the first step makes it 2, so tempTimer is 0 and the scale
	/// is 0.98. It rises to 1.03 at tempTimer 5, falls from 1.02 to 1.00 by tempTimer 8, and at 9
	/// the timer resets to 0 with the scale at 1.
	/// </summary>
	void UpdateOpen(){
		//열릴 때 변신
		if (m_OpenTimer > 0) {
			m_OpenTimer++;
			
			int tempTimer = (int)m_OpenTimer-2;
			float tempX = 1f;
			
			if(tempTimer < 6)
			{
				tempX = (0.98f+tempTimer*0.01f);
			}else if(tempTimer < 9)
			{
				tempX = (1.02f-(tempTimer-6)*0.01f);
			}else{
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set(tempX, tempX, tempX);
			
			m_UIPOP.transform.localScale = m_TempVec;
		}
	}
}
