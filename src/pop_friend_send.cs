/*
 * Sends a friend request by ID. OnClick_Make validates the typed ID and posts it to the ranking
 * server, and checkID waits for the response and shows exactly one result label inside the result
 * popup. onChangeInput filters what is typed and sets m_Input, which OnClick_Make requires.
 * BackKey lets the parent handle the back button: a pending request swallows it, a success
 * collects the reward, and any other result closes the popup.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class pop_friend_send : MonoBehaviour
{
	private pop_gift					m_POPGift;
	private UIInput						m_UIInput;
	private pop							m_POP;
	private motion_pop					m_POPResult;
	private UILabel						m_UIResultIng;
	private UILabel						m_UIResultFail;
	private UILabel						m_UIResultNoUser;
	private UILabel						m_UIResultAlready;
	private UILabel						m_UIResultError;
	private UILabel						m_UIResultYet;
	private UILabel						m_UIResultSuccess;
	
	/// <summary>
	/// Stays false until the player edits the field at least once, so the placeholder alone cannot
	/// be submitted.
	/// </summary>
	private bool						m_Input;
	
	private StringBuilder				m_TempStr= new StringBuilder();
	
	public void Open()
	{
		gameObject.SetActive( true );
		// The placeholder begins with "[", which OnClick_Make uses to reject unedited input.
		m_UIInput.label.text= "[ 이곳에 입력하세요 ]";
	}
	
	public void OnClick_Make()
	{
		// Clears every result label first, so only the one set later is visible.
		m_UIResultIng.gameObject.SetActive( false );
		m_UIResultFail.gameObject.SetActive( false );
		m_UIResultNoUser.gameObject.SetActive( false );
		m_UIResultAlready.gameObject.SetActive( false );
		m_UIResultError.gameObject.SetActive( false );
		m_UIResultSuccess.gameObject.SetActive( false );
		m_UIResultYet.gameObject.SetActive( false );

		// A player without a ranking ID of at least 3 characters gets the "yet" message and no
		// request is sent.
		if( DEF.gRankingID.Length < 3 )
		{
			m_POPResult.Play();
			m_UIResultYet.gameObject.SetActive( true );
			return;
		}
		
		if( m_UIInput.label.text.Length >= 3 && m_Input )
		{
			if( m_UIInput.label.text.StartsWith( "[" ) )
			{
				DEF.DEBUG( "No Input" );
				return;
			}
			
			// Only the first 10 entries of the ranking list are checked; a match opens the
			// ranker-ID alert instead of sending.
			for( int ii = 0; ii < 10; ii++ )
			{
				if( pop_ranking.gMyListID[ii] != null && pop_ranking.gMyListID[ii].Equals(m_UIInput.label.text) )
				{
					DEF.DEBUG( "Ranker ID" );
					m_POP.Open( "alert_rankerid" );
					return;
				}
			}
			
			if( DEF.gRankingID.Equals( m_UIInput.label.text ) )
			{
				DEF.DEBUG( "same ID" );
				return;
			}
			
			WWWForm form = new WWWForm();
			form.AddField( "page", "sc_client_friendsend2" );
			form.AddField( "id", DEF.gRankingID );
			form.AddField( "friend", m_UIInput.label.text );
			form.AddField( "tel", DEF_DEVICE.gTEL );
			form.AddField( "package", DEF_DEVICE.gPackage );
			WWW www = new WWW( "http://ranking.example/sc_gate_ver2", form );
			
			StartCoroutine( checkID(www) );
		}
	}
	
	private IEnumerator checkID(WWW www)
	{
		// The "ing" label stays up while the request is pending; BackKey treats it as a request in
		// flight.
		m_POPResult.gameObject.SetActive( true );
		m_UIResultIng.gameObject.SetActive( true );
		yield return www;
		m_UIResultIng.gameObject.SetActive( false );
		if( www.error == null )
		{
			// A prefix check for "ok", while the other server codes must match exactly; any
			// unrecognized text falls through to the fail label.
			if( www.text.StartsWith( "ok" ) )
			{
				m_UIResultSuccess.gameObject.SetActive( true );
				GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Friend","Success",DEF.gFriendCount.ToString(),0);
			}
			else if( www.text.Equals( "false_user" ) )
			{
				m_UIResultNoUser.gameObject.SetActive( true );
			}
			else if( www.text.Equals( "already" ) )
			{
				m_UIResultAlready.gameObject.SetActive( true );
			}
			else
			{
				DEF.DEBUG(www.text);
				m_UIResultFail.gameObject.SetActive( true );
			}
		}
		else 
		{
			m_UIResultError.gameObject.SetActive( true );
		}
		yield return null;
	}
	
	public void OnClick_Retry()
	{
		m_POPResult.gameObject.SetActive( false );
	}
	
	public void OnClick_Reward()
	{
		m_POPResult.OnClick_Close();
		// The 300 passed here is reached both from the button and from BackKey when the success
		// label is showing.
		DEF.UseCash(300);
		DEF.SAVE();
	}
	
	private void Awake()
	{
		m_POP= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_POPGift= transform.parent.parent.GetComponent<pop_gift>();
		m_UIInput = transform.Find("Input").GetComponent<UIInput>();
		m_POPResult= transform.Find("result").GetComponent<motion_pop>();
		m_UIResultIng= transform.Find("result").Find("ing").GetComponent<UILabel>();
		m_UIResultFail= transform.Find("result").Find("fail").GetComponent<UILabel>();
		m_UIResultSuccess= transform.Find("result").Find("success").GetComponent<UILabel>();
		m_UIResultNoUser= transform.Find("result").Find("nouser").GetComponent<UILabel>();
		m_UIResultAlready= transform.Find("result").Find("already").GetComponent<UILabel>();
		m_UIResultError= transform.Find("result").Find("error").GetComponent<UILabel>();
		m_UIResultYet= transform.Find("result").Find("yet").GetComponent<UILabel>();
	}
	
	public void onChangeInput()
	{
		string tText= m_UIInput.value;
		string tInput= string.Empty;
		int		count= 0;
		// 입력된 값 검사
		foreach(char c in tText)
		{
			// The counter advances for every character, including rejected ones. For example,
			// "ab-cdefghijk" keeps only "abcdefghi", because the dash uses one of the 10 places.
			count++;
			if( count <= 10 ) // 10자까지만
			{
				if (c >= 'a' && c <= 'z') // 작은 영문자 허락
				{
					tInput += c;
					continue;
				}
				if (c >= 'A' && c <= 'Z') // 대문자 영문자 허락
				{
					tInput += c;
					continue;
				}
				if (c >= '0' && c <= '9') // 숫자 허락
				{
					tInput += c;
					continue;
				}
			}
		}
		// Set after filtering, so even a field that filters to empty counts as edited; the length
		// check in OnClick_Make still rejects it.
		m_Input= true;
		// 남은 문자열 InputField 저장
		m_UIInput.value = tInput;
	}
	
	public bool BackKey()
	{
		if( m_POPResult.gameObject.activeSelf )
		{
			if( m_UIResultIng.gameObject.activeSelf )
			{
				// Returning true while the request is pending consumes the back key without
				// closing anything.
				return true;
			}
			if( m_UIResultSuccess.gameObject.activeSelf )
			{
				OnClick_Reward();
			}
			else
			{
				OnClick_Retry();
			}
			return true;
		}
		
		return false;
	}
}
