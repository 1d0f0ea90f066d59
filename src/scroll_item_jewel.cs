/*
 * Drives one row of the jewel popup for one jewel tier, with tiers 7 and 8 handled specially. Init
 * finds the widgets, names the icon and caches the change cost; Update calls RefreshInfo every
 * frame to redraw name, count, colors and fading. The focused tier is shared through the static
 * pop_jewel.gFocus; clicks set it and call m_POPJewel.RefreshFocus. A conversion removes jewels
 * from this tier and adds to the next: half the amount normally, a hundredth when converting from
 * tier 7. Mode 0 is the change tab; any other mode is the sell tab.
 */
using UnityEngine;
using System.Text;
using ScottGarland; // 빅 인테져.

public class scroll_item_jewel : MonoBehaviour
{
    int m_Index;
    int m_Mode;
	float m_DrawFrame = 1.0f;


    UISprite m_UIFocus;
    UISprite m_UIIcon;
    UILabel m_UICount;


    UISprite m_UIButtonChange;
    UILabel  m_UIChangeCoin;

    UISprite m_UIButtonSell;

    UILabel m_UIName;

    UILabel m_UITextChange;
    UILabel m_UITextChangeLast;
    UILabel m_UITextSell;

    pop_jewel m_POPJewel;
    /// <summary>
    /// Coin cost of one change at this tier; the change button is dimmed while DEF.Coin is below
    /// it.
    /// </summary>
    BigInteger m_Coin;
    /// <summary>
    /// Scratch BigInteger for the amount moved by a conversion.
    /// </summary>
    BigInteger m_TempBase = new BigInteger("0");
    BigInteger m_SellCoin;

    pop m_POP;

    pop_jewel_sell m_POPJewelSell;
    pop_jewel_sell m_POPJewelSellOnly;

    StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// Starts at -1, which no real count equals, so the first RefreshInfo always formats the count;
    /// after that the label is rebuilt only when the count changes.
    /// </summary>
    BigInteger m_ShowCount = (BigInteger)(-1);

    public void RefreshInfo()
    {
        if( pop_jewel.gJewelName != null )
            m_UIName.text = pop_jewel.gJewelName[ m_Index ];

        if (m_ShowCount != DEF.getJewelCount(m_Index))
        {
            m_ShowCount = DEF.getJewelCount(m_Index);
            m_UICount.text = DEF_String.ShowShort( m_ShowCount.ToString() );
        }

        // Count color priority: the current target tier is green, otherwise 10000 or more is
        // orange, otherwise white.
        if( m_Index == DEF.gJewelTarget )
            m_UICount.color = DEF.getColor( 166, 241, 65 );
        else if( m_ShowCount >= (BigInteger)10000 )
            m_UICount.color = DEF.getColor( 255, 150, 0 );
        else
            m_UICount.color = DEF.getColor( 255, 255, 255 );


        if( m_UIButtonChange.gameObject.activeSelf )
        {
            if( DEF.Coin < m_Coin ) 
                m_UIButtonChange.alpha = 0.2f;
            else
                m_UIButtonChange.alpha = 1.0f;
        }

        if (m_UIButtonSell.gameObject.activeSelf)
        {
            // Sell text is red on the focused row below 1000 jewels, gold on the focused row at
            // 1000 or more, and brown on other rows.
            if (m_Index == pop_jewel.gFocus)
            {
                if (DEF.getJewelCount(m_Index) < (BigInteger)1000)
                {
                    m_UITextSell.color = UG.COLOR(255, 0, 0);
                }
                else
                {
                    m_UITextSell.color = UG.COLOR(218, 197, 27);
                }
            }
            else
            {
                m_UITextSell.color = UG.COLOR(58, 39, 27);
            }
        }



        // Tiers above the best one reached are faded to 0.1 alpha until the player has reset at
        // least once.
        if (pop_jewel.gBestJewel < m_Index && DEF.gResetCount == 0)
        {
            m_UIIcon.alpha = 0.1f;
            m_UIName.alpha = 0.1f;
            m_UICount.alpha = 0.1f;
        }
        else
        {
            m_UIIcon.alpha = 1.0f;
            m_UIName.alpha = 1.0f;
            m_UICount.alpha = 1.0f;
        }
    }

    /// <summary>
    /// Focus moves only to another row, and only if the player has reset, or the tier is 0, or it
    /// is below pop_jewel.gBestJewel.
    /// </summary>
    public void OnClick()
    { 
        if( pop_jewel.gFocus != m_Index ) 
            if( DEF.gResetCount > 0 || ((m_Index == 0 || m_Index < pop_jewel.gBestJewel) && DEF.gResetCount == 0 ) )
        {
            pop_jewel.gFocus = m_Index;
            m_POPJewel.RefreshFocus();
        }
    }

    /// <summary>
    /// Converts this tier's whole stock when the tier is below the target and holds at least 1;
    /// returns true only then. For example 9 jewels at tier 2 lose all 9 and add 4 to tier 3; 9 at
    /// tier 7 add 0 to tier 8. With nLast the row also takes focus first.
    /// </summary>
    public bool OnClick_AutoChanage( bool nLast )
    { 
        if( m_Index < DEF.gJewelTarget && DEF.gJewel[ m_Index ] >= (BigInteger)1 )
        {
            if( nLast == true && pop_jewel.gFocus != m_Index )
            {
                pop_jewel.gFocus = m_Index;
                m_POPJewel.RefreshFocus();
            } 

            m_TempBase = DEF.gJewel[ m_Index ];

            DEF.ChangeUseJewel( m_Index, - m_TempBase );

            if( m_Index == 7 )
                DEF.ChangeUseJewel( m_Index + 1, m_TempBase / (BigInteger)100 );
            else
                DEF.ChangeUseJewel( m_Index + 1, m_TempBase / (BigInteger)2 ); 
 
            return true;
        }

        return false;
    }

    /// <summary>
    /// A target at or below this tier shows "alert_select_target"; a next tier not yet reached
    /// without any reset shows "alert_yet_jewel". Otherwise the first click focuses the row and a
    /// click on the already-focused row starts the change through pop_jewel.
    /// </summary>
    public void OnClick_Chanage()
    {

        if( DEF.gJewelTarget <= m_Index )
        {
            m_POP.Open( "alert_select_target" );  
        }
        else
        {

            if( m_Index + 1 > pop_jewel.gBestJewel && DEF.gResetCount == 0 )
            {
                m_POP.Open( "alert_yet_jewel" );
            }
            else
            {
                if( pop_jewel.gFocus == m_Index )
                {
                    m_POPJewel.OnClick_ChangeFromStart(m_Index);

                }
                else
                {
                    pop_jewel.gFocus = m_Index;
                    m_POPJewel.RefreshFocus();
                }
            }
        }   
    }

    /// <summary>
    /// Focuses this row, then tries chunks from 10^22 down to 10^3, dividing by 10 each of the 20
    /// tries, and converts the first chunk the focused tier can cover. Holding 25000 skips to 10^4:
    /// 10000 are removed and 5000 added to the next tier. Only one chunk moves per call; under 1000
    /// returns false.
    /// </summary>
    public bool Auto_Change()
    {
        if( pop_jewel.gFocus != m_Index )
        {
            pop_jewel.gFocus = m_Index;
            m_POPJewel.RefreshFocus();
        }

        m_TempBase = (BigInteger)10000;
        m_TempBase *= (BigInteger)1000000000;
        m_TempBase *= (BigInteger)1000000000; 

        
        for( int i = 0; i < 20; i++ ) 
        {
            if( DEF.gJewel[ pop_jewel.gFocus ] >= m_TempBase )
            {
                // Plays the change button's press motion for each automatic conversion.
                m_UIButtonChange.GetComponent<motion_button>().Play();

                DEF.ChangeUseJewel( pop_jewel.gFocus, -m_TempBase );

                if( pop_jewel.gFocus == 7 )
                    DEF.ChangeUseJewel( pop_jewel.gFocus + 1, m_TempBase / (BigInteger)100 );
                else
                    DEF.ChangeUseJewel( pop_jewel.gFocus + 1, m_TempBase / (BigInteger)2 );
                 
                return true;
            }   
            else
                m_TempBase /= (BigInteger)10;
        }

        return false; 
    }

    /// <summary>
    /// Opens the sell-only popup, not m_POPJewelSell.
    /// </summary>
    public void OnClick_Sell()
    {
        // 판매창
        m_POPJewelSellOnly.Open();
    }

    /// <summary>
    /// Hides the change texts and both buttons, then re-enables them only on the focused row. In
    /// mode 0 the focused row shows the change text (the "last" variant at tier 7) and the change
    /// button, while tier 8 shows the sell button instead. In other modes the focused row shows
    /// nothing here.
    /// </summary>
    public void RefreshFocus()
    {
        m_UITextChange.gameObject.SetActive( false );

        m_UITextChangeLast.gameObject.SetActive( false );
        m_UIButtonChange.gameObject.SetActive( false );
        m_UIButtonSell.gameObject.SetActive( false );

        if( m_Index == pop_jewel.gFocus )
        {
            if( m_Mode == 0 )
            {
                if( m_Index == 7 )
                    m_UITextChangeLast.gameObject.SetActive( true );
                else
                    m_UITextChange.gameObject.SetActive( true );

                m_UIButtonChange.gameObject.SetActive( true );
                m_UIButtonSell.gameObject.SetActive( false );

                if( m_Index == 8 )
                {
                    m_UITextChange.gameObject.SetActive( false );
                    m_UITextChangeLast.gameObject.SetActive( false );
                    m_UIButtonChange.gameObject.SetActive( false );
                    m_UIButtonSell.gameObject.SetActive( true );
                }
            }
            else
            {
                m_UITextChangeLast.gameObject.SetActive( false );
                m_UITextChange.gameObject.SetActive( false );
                m_UIButtonChange.gameObject.SetActive( false );
                m_UIButtonSell.gameObject.SetActive( false );
            }

            
        }
    }

    /// <summary>
    /// Sets the tab mode for this row and shows that tab's text and button; tier 8 shows no change
    /// controls. RefreshFocus then limits the buttons to the focused row, and the popup refreshes
    /// its own focus.
    /// </summary>
    public void ChangeMode( int nTap )
    {
        m_UITextChange.gameObject.SetActive( false );
        m_UITextSell.gameObject.SetActive( false );
        m_UIButtonChange.gameObject.SetActive( false );
        m_UIButtonSell.gameObject.SetActive( false );

        m_Mode = nTap;

        if( nTap == 0 )
        {
            if( m_Index == 7 )
                m_UITextChangeLast.gameObject.SetActive( true );
            else
                m_UITextChange.gameObject.SetActive( true );

            m_UIButtonChange.gameObject.SetActive( true );
            if( m_Index == 8 )
            {
                m_UITextChangeLast.gameObject.SetActive( false );
                m_UITextChange.gameObject.SetActive( false );
                m_UIButtonChange.gameObject.SetActive( false );
            }

        }
        else
        { 
            m_UITextSell.gameObject.SetActive( true );
            m_UIButtonSell.gameObject.SetActive( true );
        }

        RefreshFocus();
        m_POPJewel.RefreshFocus();
    }



    /// <summary>
    /// Finds the widgets RefreshInfo and the click handlers use, and activates the row. The icon
    /// sprite is "jewel_" plus the 1-based tier, so index 0 becomes "jewel_1".
    /// </summary>
    public void Init(int nIndex)
    {
        m_Index = nIndex; 

        this.gameObject.SetActive( true );

        m_POP = GameObject.Find("UI Root").transform.Find( "Camera" ).Find("pop").GetComponent<pop>();

        m_UIIcon = this.transform.Find( "icon" ).GetComponent<UISprite>();
        m_UICount = this.transform.Find( "count" ).GetComponent<UILabel>();
        m_UIFocus = this.transform.Find("list").GetComponent<UISprite>();
        m_UIName = this.transform.Find( "name" ).GetComponent<UILabel>();

        m_UIButtonChange = this.transform.Find( "button_count" ).GetComponent<UISprite>();
        m_UIChangeCoin = m_UIButtonChange.transform.Find("coin").GetComponent<UILabel>();

        m_UIButtonSell = this.transform.Find( "button_sell" ).GetComponent<UISprite>();

        m_UITextChange = this.transform.Find( "text_change" ).GetComponent<UILabel>();
        m_UITextChangeLast = this.transform.Find( "text_change_last" ).GetComponent<UILabel>();
        m_UITextSell = this.transform.Find( "text_sell" ).GetComponent<UILabel>();

        m_POPJewel = GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_jewel" ).GetComponent<pop_jewel>();

        m_POPJewelSell = m_POPJewel.transform.Find("pop_jewel_sell").GetComponent<pop_jewel_sell>();
        m_POPJewelSellOnly = m_POPJewel.transform.Find("pop_jewel_only_sell").GetComponent<pop_jewel_sell>();


        m_TempStr.Remove( 0, m_TempStr.Length );
        m_TempStr.Append( "jewel_" );
        m_TempStr.Append( (m_Index+1).ToString() );


        m_UIIcon.spriteName = m_TempStr.ToString();

        // Sell and change coin values are fetched for a quantity of 1 at this tier.
        m_SellCoin = DEF_Balancing_Jewel.getSellCoin( m_Index, 1 );
        m_Coin = DEF_Balancing_Jewel.getChangeCoin( m_Index, 1 );

        m_UIChangeCoin.text = DEF_String.ShowShort( m_Coin.ToString() );
    }

    /// <summary>
    /// Redraws the row every frame; the count text itself is rebuilt only when the count changes.
    /// </summary>
    void Update()
    {
        RefreshInfo();
    }
}
