/*
 * Drives one row of the gift-box list. Refresh splits a '#'-separated gift record into id, kind,
 * amount, text and an optional expiry, then shows the matching icon and either a single-claim
 * button or a timed claim-all button. Each claim button posts a form to the ranking server and
 * starts a coroutine that waits for the reply, with m_TouchGet blocking a second request until
 * then. On success GetGift(string) shows the shared result popup, credits the reward through DEF,
 * stores the refreshed '@'-separated list in DEF.gGiftList, saves, and asks the gift box to
 * redraw. FixedUpdate refreshes the countdown about once a second.
 */
using UnityEngine;
using System;
using System.Text; 
using System.Runtime.InteropServices;
using System.Collections; 

public class scroll_item_gift : MonoBehaviour
{
    /// <summary>
    /// Set when a claim request starts and cleared at the end of either coroutine, on success or
    /// error, so taps during a pending request are ignored.
    /// </summary>
    bool m_TouchGet;
    int m_Index; 
    /// <summary>
    /// Server-side gift id from field 0, sent back as the "index" form field and matched against
    /// list entries in GetGift_All.
    /// </summary>
    int m_GiftIndex;
    /// <summary>
    /// Gift kind from field 1; its prefix picks the icon and reward, and a trailing '_' marks a
    /// timed gift whose expiry is in field 4.
    /// </summary>
    string m_GiftSort; 
    long m_GiftCount; 
    /// <summary>
    /// Expiry read from field 4 for timed gifts; UpdateTime subtracts DEF.gServerTime from it to
    /// build the countdown.
    /// </summary>
    long m_GiftTime; 
    /// <summary>
    /// True when field 3 starts with "friend."; a claimed cash gift then also increments
    /// DEF.gFriendCount.
    /// </summary>
    bool m_FriendReward; 

    UISprite m_UIIconCash;
    UISprite m_UIIconSoul;
    UISprite m_UIIconRuby;
    UISprite m_UIIconEmble;
    UISprite m_UIIconFriend;

    UILabel m_UICount;
    UILabel m_UIText;

    UILabel      m_UINetwork;
    UISprite     m_UINetworkClose;
    pop          m_POP;
    pop_gift_box m_UIGiftBox; 
    motion_pop   m_POPResult;
    UILabel      m_UIRuby;
    UILabel      m_UICash;
    UILabel      m_UISoul;
    UILabel      m_UIEmble;
    UILabel      m_UIFriend;
    UISprite     m_UIButton;
    UISprite     m_UIButtonALL;
    UILabel      m_UITime;

    /// <summary>
    /// Scratch split of DEF.gGiftList used by GetGift_All to rebuild the list without the claimed
    /// entry.
    /// </summary>
    string[] m_List;

    /// <summary>
    /// Reused buffer for the rebuilt '@'-prefixed gift list; cleared before each use.
    /// </summary>
    StringBuilder m_TempStr = new StringBuilder();
     
    /// <summary>
    /// Stores the row's position; Refresh compares it with the number of gifts to decide whether
    /// the row is shown.
    /// </summary>
    public void Init(int nIndex)
    { 
        m_Index = nIndex;
    }

    /// <summary>
    /// Expects nInfo as "id#kind#count#text" with a fifth expiry field for kinds ending in '_'. For
    /// example "12#cash#500#hello" shows the cash icon, count 500, the text "hello" and the
    /// single-claim button. Rows whose index is not below nMax are hidden and return before nInfo
    /// is parsed. Relies on the widgets found in Awake.
    /// </summary>
    public void Refresh( int nMax, string nInfo )
    {
        if( m_Index < nMax )
            this.gameObject.SetActive( true );
        else
        { 
            this.gameObject.SetActive( false );
            return; 
        }

        // Field 3 is read for every gift; field 4 only when the kind ends in '_'.
        string[] list = nInfo.Split('#');

        // Rows are reused, so all icons are hidden first and only the one for this kind is turned
        // back on.
        m_UIIconCash.gameObject.SetActive( false );
        m_UIIconSoul.gameObject.SetActive( false );
        m_UIIconRuby.gameObject.SetActive( false );
        m_UIIconEmble.gameObject.SetActive( false );
        m_UIIconFriend.gameObject.SetActive( false );

        m_GiftIndex = int.Parse( list[0] );
        m_GiftSort = list[1];
        m_GiftCount = long.Parse( list[2] );
        // Prefix tests let "cash_" and similar timed kinds share the plain kind's icon; "friend"
        // needs an exact match. A kind matching none of these hides the row, but the code below
        // still runs.
        if (m_GiftSort.StartsWith("cash"))
        {
            m_UIIconCash.gameObject.SetActive( true ); 
            m_UICount.text = m_GiftCount.ToString();
        }
        else if( m_GiftSort.StartsWith("soul") )
        {
            m_UIIconSoul.gameObject.SetActive( true ); 
            m_UICount.text = m_GiftCount.ToString(); 
        }
        else if( m_GiftSort.StartsWith("ruby") )
        {
            m_UIIconRuby.gameObject.SetActive( true );
            m_UICount.text = m_GiftCount.ToString();  
        }
        else if( m_GiftSort.StartsWith("emble") )
        {
            m_UIIconEmble.gameObject.SetActive( true );
            // Emblem amounts go through DEF_String.ShowShort instead of the raw number.
            m_UICount.text = DEF_String.ShowShort( m_GiftCount.ToString() );
        }
        else if( m_GiftSort.Equals("friend") )
        {
            m_UIIconFriend.gameObject.SetActive( true );
            // Friend gifts always display 1, whatever field 2 holds.
            m_UICount.text = "1"; 
        }
        else
            this.gameObject.SetActive( false );
        
        
        
        // Both claim buttons are hidden so that exactly one is re-enabled below.
        m_UIButton.gameObject.SetActive( false );
        m_UIButtonALL.gameObject.SetActive( false );


        // A trailing '_' selects the timed path: the claim-all button and its countdown label.
        if (m_GiftSort.EndsWith( "_" ) )
        {
            m_GiftTime = long.Parse(list[4]); 
            m_UIButtonALL.gameObject.SetActive( true );
            m_StrTime = DEF.GetIngTimeFormat( m_GiftTime - DEF.gServerTime );
            // Fills the countdown label at once instead of waiting up to a second for FixedUpdate.
            UpdateTime(); 
        }
        else
            m_UIButton.gameObject.SetActive( true );

        // Reset on every refresh because the row may have held a friend-recommended gift before.
        m_FriendReward = false;

        // For "friend.<name>" text, the second dot-separated part is placed into a recommendation
        // sentence; any other text is shown as given.
        if( list[3].StartsWith( "friend." ) )
        {
            string[] l = list[3].Split('.');


            m_UIText.text = l[1] + "님이 추천 하였습니다"; 
            m_FriendReward = true;
        }
        else
            m_UIText.text = list[ 3 ];
    }


    /// <summary>
    /// Posts page "sc_gift_client_get" with the player's ranking id and this gift's id; ignored
    /// while a request from this row is still pending.
    /// </summary>
    public void OnClick_Get()
    {
        if( m_TouchGet == false )
        {
            m_TouchGet = true;

            WWWForm form = new WWWForm();
		    form.AddField( "page", "sc_gift_client_get" );
            form.AddField( "id", DEF.gRankingID );
            form.AddField( "index", m_GiftIndex );

            WWW www = new WWW( "http://ranking-server.example/sc_gate_ver2", form );
			StartCoroutine( GetGift( www ) );
        } 
    }

    /// <summary>
    /// Shows the network label while waiting. A reply beginning "fail$" is a rejection: the pieces
    /// after it become the new gift list, the count and box are refreshed, and the error text stays
    /// up with a close button. Any other reply is taken as the refreshed list and passed to
    /// GetGift(string), which grants the reward.
    /// </summary>
    IEnumerator GetGift(WWW www)
    {
        m_UINetwork.gameObject.SetActive( true );
        m_UINetwork.text = GLOBAL.RANKING_NETWORK_ING;

        yield return www;

        if (www.error == null)
        {
            m_UINetwork.gameObject.SetActive( false );

            // The reply body is decoded as UTF-8 text before the prefix test.
            string strData = Encoding.UTF8.GetString( www.bytes );  

            if( strData.StartsWith( "fail$" ) )
            {
                string[] list = strData.Split('$');
                m_UINetwork.text = GLOBAL.RANKING_NETWORK_ERROR;
                m_UINetworkClose.gameObject.SetActive( true );

                DEF.gGiftList = string.Empty;

                // Starts at 1 to drop the "fail" token; the remaining pieces are joined with their
                // '$' separators removed.
                for( int i = 1; i < list.Length; i++ )
                    DEF.gGiftList += list[ i ];

                // Counts entries as '@' separators: a list like "@1#cash#10#a@2#ruby#5#b" splits
                // into 3 pieces, giving 2 gifts.
                pop_gift.gGiftCount = DEF.gGiftList.Split('@').Length - 1; 
                m_UIGiftBox.RefreshList();
            }
            else
                GetGift( strData );
            
        
        }
        else
        {
            // On a transport error the local list is left as it was; the touch flag is still
            // cleared below so the player can retry.
            m_UINetwork.text = GLOBAL.RANKING_NETWORK_ERROR;
            m_UINetworkClose.gameObject.SetActive( true );
        }

        m_TouchGet = false;
        yield return null;
    }

    /// <summary>
    /// Same request as OnClick_Get but to page "sc_gift_client_get_all"; shares m_TouchGet with it,
    /// so only one claim of either type runs at a time.
    /// </summary>
    public void OnClick_Get_All()
    {
        if( m_TouchGet == false )
        {
            m_TouchGet = true;

            WWWForm form = new WWWForm();
		    form.AddField( "page", "sc_gift_client_get_all" );
            form.AddField( "id", DEF.gRankingID );
            form.AddField( "index", m_GiftIndex );

            WWW www = new WWW( "http://ranking-server.example/sc_gate_ver2", form );
			StartCoroutine( GetGift_All( www ) );
        } 
    }

    /// <summary>
    /// "ALREADY_GET" opens an alert and grants nothing. Any other reply is compared with the id
    /// (first '#' field) of each local list entry: matching entries are dropped, the rest are
    /// rebuilt as '@'-prefixed entries, and the reward is granted only if at least one entry
    /// matched.
    /// </summary>
    IEnumerator GetGift_All(WWW www)
    {
        m_UINetwork.gameObject.SetActive( true );
        m_UINetwork.text = GLOBAL.RANKING_NETWORK_ING;

        yield return www;

        if (www.error == null)
        {
            m_UINetwork.gameObject.SetActive( false );

            string strData = Encoding.UTF8.GetString( www.bytes );

            if( strData.Equals( "ALREADY_GET" ) )
            {
                m_POP.OpenByString( GLOBAL.ALERT_FAULT_GIFT );
            }
            else
            { 
                bool exist = false;
                m_List = DEF.gGiftList.Split('@');
                // Clears the shared builder so text from an earlier claim does not leak into the
                // new list.
                m_TempStr.Remove( 0, m_TempStr.Length );
                 

                for( int i = 0; i < m_List.Length; i++ )
                { 
                    // Skips empty pieces, such as the leading one produced by the list's first
                    // '@'.
                    if( m_List[i].Length > 0 )
                    { 
                        if( m_List[ i ].Split('#')[ 0 ] == strData.ToString() )
                            exist = true;
                        else
                        {
                            m_TempStr.Append( '@' );
                            m_TempStr.Append( m_List[ i ] );
                        }
                    }
                } 

                // With no matching id, nothing is credited, saved or redrawn.
                if( exist )
                    GetGift( m_TempStr.ToString() );
            } 
        }
        else
        {
            // Logs the transport error text in brackets before showing the error label.
            DEF.DEBUG( "[" + www.error + "]" );
            m_UINetwork.text = GLOBAL.RANKING_NETWORK_ERROR;
            m_UINetworkClose.gameObject.SetActive( true );
        } 

        m_TouchGet = false;
        yield return null;
    }

    /// <summary>
    /// Grants the gift loaded by the last Refresh. It shows one amount label in the result popup,
    /// passes m_GiftCount to the DEF method for that kind, then replaces DEF.gGiftList with
    /// nRefreshList, recounts it, saves both stores and redraws the box. An unmatched kind hides
    /// the row but still replaces and saves the list.
    /// </summary>
    void GetGift( string nRefreshList )
    {
        // The result popup is shared by every row, so all amount labels are hidden before the one
        // for this kind is shown.
        m_UICash.gameObject.SetActive( false );
        m_UIRuby.gameObject.SetActive( false );
        m_UISoul.gameObject.SetActive( false );
        m_UIEmble.gameObject.SetActive( false );
        m_UIFriend.gameObject.SetActive( false ); 
        if( m_GiftSort.StartsWith( "cash" ) )
        {
            m_POPResult.Play();
            m_UICash.gameObject.SetActive( true );
            m_UICash.text = m_GiftCount.ToString();

            // A cash gift recommended by a friend also counts toward DEF.gFriendCount.
            if( m_FriendReward == true )
                DEF.gFriendCount++;

            DEF.UseCash( m_GiftCount ); 
        } 
        else if( m_GiftSort.StartsWith( "soul" ) )
        {
            m_POPResult.Play();
            m_UISoul.gameObject.SetActive( true );
            m_UISoul.text = m_GiftCount.ToString();
            DEF.UseSoul( m_GiftCount ); 
        }
        else if( m_GiftSort.StartsWith( "ruby" ) )
        {
            m_POPResult.Play();
            m_UIRuby.gameObject.SetActive( true );
            m_UIRuby.text = m_GiftCount.ToString(); 
            DEF.UseRuby( m_GiftCount ); 
        }
        else if( m_GiftSort.StartsWith( "emble" ) )
        {
            m_POPResult.Play();
            m_UIEmble.gameObject.SetActive( true );
            m_UIEmble.text = DEF_String.ShowShort( m_GiftCount.ToString() );
            // The long amount is converted to ScottGarland.BigInteger for DEF.UseEmble.
            DEF.UseEmble( (ScottGarland.BigInteger)m_GiftCount );
        }
        else if( m_GiftSort.StartsWith( "friend" ) )
        {
            m_POPResult.Play();
            m_UIFriend.gameObject.SetActive( true );
            m_UIFriend.text = "1"; 
            DEF.gFriendCount ++;
        }
        else
            this.gameObject.SetActive( false );

        // The list is replaced before saving so the saved state no longer holds the claimed gift;
        // RefreshList runs last so the box is rebuilt from the new list.
        DEF.gGiftList = nRefreshList;
        pop_gift.gGiftCount = DEF.gGiftList.Split('@').Length - 1;
        DEF.SAVE();
        DEF.SAVE_DEVICE();
        
        m_UIGiftBox.RefreshList();
    }

	/// <summary>
	/// Finds every widget by fixed hierarchy path. The popup, gift box, network label and result
	/// popup are outside this row and shared with other rows; a missing node makes these lookups
	/// throw.
	/// </summary>
	void Awake()
    {
        m_POP = GameObject.Find("UI Root").transform.Find( "Camera" ).Find("pop").GetComponent<pop>();

        m_UIIconCash = this.transform.Find("icon_cash").GetComponent<UISprite>();
        m_UIIconSoul = this.transform.Find("icon_soul").GetComponent<UISprite>();
        m_UIIconRuby = this.transform.Find("icon_ruby").GetComponent<UISprite>();
        m_UIIconEmble = this.transform.Find("icon_emble").GetComponent<UISprite>();
        m_UIIconFriend = this.transform.Find("icon_friend").GetComponent<UISprite>();

        m_UICount = this.transform.Find( "count" ).GetComponent<UILabel>();
        m_UIText = this.transform.Find( "text" ).GetComponent<UILabel>();
        

        m_UIGiftBox = GameObject.Find("UI Root").transform.Find( "screen_game" ).Find( "page_field" ).Find("pop_gift").Find("pop").Find("pop_gift_box").GetComponent<pop_gift_box>();

        m_UINetwork = m_UIGiftBox.transform.Find("network").Find("text").GetComponent<UILabel>();
        m_UINetworkClose = m_UINetwork.transform.Find("close").GetComponent<UISprite>();
        m_POPResult = m_UIGiftBox.transform.Find("result").Find( "pop" ).GetComponent<motion_pop>();

        m_UIRuby = m_POPResult.transform.Find("ruby").GetComponent<UILabel>();
        m_UICash = m_POPResult.transform.Find("cash").GetComponent<UILabel>();
        m_UISoul = m_POPResult.transform.Find("soul").GetComponent<UILabel>();
        m_UIEmble = m_POPResult.transform.Find("emble").GetComponent<UILabel>();
        m_UIFriend = m_POPResult.transform.Find("friend").GetComponent<UILabel>(); 
        m_UIButton = this.transform.Find( "button" ).GetComponent<UISprite>();
        m_UIButtonALL = this.transform.Find( "button_all" ).GetComponent<UISprite>();
        // The countdown label is a child of the claim-all button, so it is visible only for timed
        // gifts.
        m_UITime = m_UIButtonALL.transform.Find("time").GetComponent<UILabel>();
    }

    /// <summary>
    /// Seconds accumulated since the last countdown refresh.
    /// </summary>
    float m_Frame;
    string m_StrTime;
    /// <summary>
    /// Refreshes the countdown once the accumulated time passes one second; resetting to zero drops
    /// any overshoot, so the interval is at least one second.
    /// </summary>
    void FixedUpdate()
    {
        m_Frame += Time.deltaTime;


        if( m_Frame > 1.0f )
        {
            m_Frame = 0.0f;
            UpdateTime();
        }
    }

    /// <summary>
    /// Runs only while the claim-all button is active. The remaining time is multiplied by 0.001
    /// before formatting, so a difference of 90000 is formatted as 90. A null result hides the row.
    /// A result starting with "D" has the D removed and is put into the localized "word/else/dday"
    /// template in place of {D}, so "D3" supplies "3".
    /// </summary>
    void UpdateTime()
    { 
        if( m_UIButtonALL.gameObject.activeSelf == true )
        {
            m_StrTime = DEF.GetIngTimeFormat( (long)((m_GiftTime - DEF.gServerTime)*0.001f) );

             

            if (m_StrTime == null)
                this.gameObject.SetActive( false );
            else
            { 
                if( m_StrTime.StartsWith( "D" ) )
                {
                    m_StrTime = m_StrTime.Replace( "D", string.Empty );
                    m_StrTime = I2.Loc.ScriptLocalization.Get("word/else/dday").Replace( "{D}", m_StrTime );
                }

                m_UITime.text = m_StrTime;
            }
        }
    }


}
