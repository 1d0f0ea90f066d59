/*
 * Hosts a three-tab popup holding the friend-request, friend-count and gift-box panels, and
 * fetches the gift list from the ranking server. Init performs a blocking fetch with ver -100 at
 * setup, and Open performs an asynchronous fetch with a network overlay. Both feed SetGiftInfo,
 * which updates DEF.gGiftList and the static gGiftCount before refreshing the gift box. Tab clicks
 * are ignored while the overlay is visible.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class pop_gift : MonoBehaviour
{
	/// <summary>
	/// Static, so it can be read without a reference to the popup; SetGiftInfo rewrites it from
	/// each server reply.
	/// </summary>
	public static int		gGiftCount= 0;
	
	private motion_pop		m_POP;
	private pop_friend_send m_POPFriendSend;
	private pop_friend		m_POPFriend;
	private pop_gift_box	m_POPGift;
	
	/// <summary>
	/// Tab sprites for the two tab bars; the second bar has no first tab, so it holds two.
	/// </summary>
	private UISprite[]		m_UITapVer1= new UISprite[3];
	private UISprite[]		m_UITapVer2= new UISprite[2];
	private UISprite		m_UITap1;
	private UISprite		m_UITap2;
	
	private GameObject		m_UINetwork;
	private UILabel			m_UINetworkText;
	private UISprite		m_UINetworkClose;
	
	private string[]		m_List;
	private StringBuilder	m_TempStr= new StringBuilder();
	
	public void Open()
	{
		gameObject.SetActive( true );
		m_UINetwork.gameObject.SetActive( false );
		m_POP.Play();
		// Both tab bars are hidden on open, and the gift-box tab is selected.
		m_UITap1.gameObject.SetActive( false );
		m_UITap2.gameObject.SetActive( false );
		OnClick_Tap3();
		ConnectGetInfo( false );
		
	}
	
	public void ConnectGetInfo( bool nInit )
	{
		WWWForm form = new WWWForm();
		form.AddField( "page", "sc_gift_client_info4" );
		form.AddField( "id", DEF.gRankingID );
		if( nInit )
			form.AddField( "ver", -100 );
		else
			form.AddField( "ver", 0 );
		form.AddField( "market", RootInit.MARKET );
		form.AddField( "langauge", RootInit.LANGUAGE );
		
		WWW www = new WWW( "http://ranking.example/sc_gate_ver2", form );
		
		if( nInit )
		{
			// 초기 선물함 내역을 먼저 얻어올때는 코루틴 기다리면 못 기다리니  그냥 보냄
			while( !www.isDone );
			string tResult= System.Text.Encoding.UTF8.GetString( www.bytes );
			DEF.DEBUG("?????????????????????????????????? : " +tResult );
			// A reply is applied only with no error and a non-empty body; otherwise the gift list
			// is left as it was.
			if( www.error == null && tResult.Length > 0 )
			{
				SetGiftInfo( tResult );
			}
		}
		else
		{
			StartCoroutine( GetGiftList(www) );
		}
	}
	
	private IEnumerator GetGiftList(WWW www)
	{
		m_UINetwork.gameObject.SetActive( true );
		// While the overlay is visible, the tab handlers return early.
		m_UINetworkText.text= GLOBAL.RANKING_NETWORK_ING;
		yield return www;
		
		string	tPacket= System.Text.Encoding.UTF8.GetString( www.bytes );
		DEF.DEBUG("[ " + tPacket + " ]" );
		if( www.error == null )
		{
			m_UINetwork.gameObject.SetActive( false );
			SetGiftInfo( tPacket );
		}
		else 
		{
			// On failure the overlay stays up with an error message and a close button, and the
			// list is not touched.
			m_UINetworkText.text= GLOBAL.RANKING_NETWORK_ERROR;
			m_UINetworkClose.gameObject.SetActive( true );
		}
		yield return null;
	}
	
	private void SetGiftInfo( string nPacket )
	{
		if( nPacket.StartsWith( "empty" ) )
		{
			DEF.gGiftList= string.Empty;
		}
		else if( nPacket.StartsWith( "c_" ) )
		{
			// A reply such as "c_7" sets the count to 7 and leaves DEF.gGiftList unchanged. It is
			// parsed with int.Parse outside the try block.
			gGiftCount= int.Parse( nPacket.Replace( "c_", string.Empty ) );
		}
		else
		{
			if ( nPacket.Length == 0)
			{
				DEF.gGiftList= string.Empty;
				// Returns before RefreshList, so an empty reply clears the stored list without
				// redrawing.
				return;
			}
			
			try {
				// Replies beginning with "<" are ignored, but RefreshList still runs.
				if (!nPacket.StartsWith("<")) {
					DEF.gGiftList= nPacket;
					m_List= nPacket.Split('@');
					// The first piece is whatever comes before the first '@', so it is not
					// counted; "@a@b" splits into three pieces and gives 2.
					gGiftCount = m_List.Length - 1;
				}
			} 
			catch (System.Exception) {}
			
		}
		
		m_POPGift.RefreshList();
	}
	
	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}
	
	public void OnClick_Tap1()
	{
		if( m_UINetwork.gameObject.activeSelf )
		{
			return;
		}
		m_POPFriendSend.Open();
		m_POPFriend.gameObject.SetActive( false );
		m_POPGift.gameObject.SetActive( false );
		SetTap(0);
	}
	
	public void OnClick_Tap2()
	{
		if( m_UINetwork.gameObject.activeSelf )
		{
			return;
		}
		m_POPFriend.Open();
		m_POPFriendSend.gameObject.SetActive( false );
		m_POPGift.gameObject.SetActive( false );
		SetTap(1);
	}
	
	public void OnClick_Tap3()
	{
		if( m_UINetwork.gameObject.activeSelf )
		{
			return;
		}
		m_POPGift.Open();
		m_POPFriendSend.gameObject.SetActive( false );
		m_POPFriend.gameObject.SetActive( false );
	}
	
	public void Init()
	{
		m_POP= transform.Find("pop").GetComponent<motion_pop>();
		m_POPFriendSend= m_POP.transform.Find("pop_friend_send").GetComponent<pop_friend_send>();
		m_POPFriend= m_POP.transform.Find("pop_friend").GetComponent<pop_friend>();
		m_POPGift= m_POP.transform.Find("pop_gift_box").GetComponent<pop_gift_box>();
		// The gift box must be initialised before the blocking fetch below, because SetGiftInfo
		// calls its RefreshList.
		m_POPGift.Init();
		
		m_UITap1= m_POP.transform.Find("tap_ver1").GetComponent<UISprite>();
		m_UITapVer1[0]= m_POP.transform.Find("tap_ver1").Find("tap1").GetComponent<UISprite>();
		m_UITapVer1[1]= m_POP.transform.Find("tap_ver1").Find("tap2").GetComponent<UISprite>();
		m_UITapVer1[2]= m_POP.transform.Find("tap_ver1").Find("tap3").GetComponent<UISprite>();
		
		m_UITap2= m_POP.transform.Find("tap_ver2").GetComponent<UISprite>();
		m_UITapVer2[0]= m_POP.transform.Find("tap_ver2").Find("tap2").GetComponent<UISprite>();
		m_UITapVer2[1]= m_POP.transform.Find("tap_ver2").Find("tap3").GetComponent<UISprite>();
		
		m_UINetwork= m_POP.transform.Find("network").gameObject;
		m_UINetworkText= m_UINetwork.transform.Find("text").GetComponent<UILabel>();
		m_UINetworkClose= m_UINetwork.transform.Find("close").GetComponent<UISprite>();
		
		ConnectGetInfo( true );
	}
	
	private void SetTap(int nIndex)
	{
		for( int ii = 0; ii <3; ii++ )
		{
			m_UITapVer1[ii].spriteName= "tap3_off";
			m_UITapVer1[ii].depth= 1;
		}
		// The selected tab goes on top at depth 4, above the others at depth 1.
		m_UITapVer1[nIndex].spriteName= "tap3_on";
		m_UITapVer1[nIndex].depth= 4;
		
		for( int ii = 0; ii <2; ii++ )
		{
			m_UITapVer2[ii].spriteName= "tap3_off";
			m_UITapVer2[ii].depth= 1;
		}
		
		// The second bar lacks the first tab, so index n maps to its slot n-1. For example, index
		// 2 lights slot 1, and index 0 lights nothing there.
		if( nIndex > 0 )
		{
			m_UITapVer2[nIndex-1].spriteName= "tap3_on";
			m_UITapVer2[nIndex-1].depth= 4;
		}
	}
	
	private void Update()
	{
		// Every back press is consumed here. It closes the whole popup unless the gift box reports
		// its result popup open.
		if( DEF.gBACKKEY )
		{
			DEF.gBACKKEY= false;
			if( !m_POPGift.BackKey() )
			{
				OnClick_Close();
			}
		}
	}
}
