/*
 * Drives one row of the honor-emblem necklace list, for one level (m_Index) of the chosen emblem
 * kind. Init stores the level and popup and finds the widgets. Refresh asks DEF_Balancing_Emble
 * how many emblems the player holds at that level and hides the row when there are none. Otherwise
 * it fills the icon, count, level text and lock. The level-up button appears only with two or
 * more, and clicks go to pop_nacklace.OpenLevelUP. StartEffect begins a short fade of the effect
 * sprite that FixedUpdate advances.
 */
using UnityEngine;
using System.Text;
using System;

public class scroll_item_have_honor_emblem : MonoBehaviour
{

    /// <summary>
    /// Zero when idle; StartEffect sets it to 1 and FixedUpdate counts it up until the fade ends.
    /// </summary>
    private int m_Timer;
    private int m_Index;
    /// <summary>
    /// Emblems held at this level, from the last Refresh; also gates OnClick_LevelUP.
    /// </summary>
    private int m_Count;

    private pop_nacklace m_POPNacklace;
    private DEF_Balancing_Emble.HONOR_EMBLE m_Sort;

    private UISprite m_UIIcon;
    private UILabel m_UILevel;
    private UILabel m_UIText; 
    private UILabel m_UICount; 

    private UISprite m_UIButton;
    private UISprite m_UILock;
    private UISprite m_UIEffect;

    StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// Needs Init first, since it uses m_Index and the widgets found there.
    /// </summary>
    public void Refresh( DEF_Balancing_Emble.HONOR_EMBLE nSort ) 
    {
        m_Sort = nSort;
        m_Count = DEF_Balancing_Emble.EmbleNacklaceLevelCount( nSort, m_Index );

        if( m_Count > 0 )
        {
            // Names the row from the level in reverse, so index 0 becomes "9999" and index 4
            // becomes "9995".
            this.gameObject.name = (9999 - m_Index).ToString();  
            this.gameObject.SetActive( true );

            m_UIIcon.spriteName = DEF_Balancing_Emble.getSpriteEmble( nSort, m_Index );
            // With a single emblem the count label and level-up button are hidden; from two up
            // both show and the button gets the "on" sprite.
            if( m_Count == 1 )
            {
                m_UICount.gameObject.SetActive( false );
                m_UIButton.gameObject.SetActive( false );
                m_UIButton.spriteName = "button1_off";
            }
            else
            {
                m_UICount.text = m_Count.ToString();
                m_UICount.gameObject.SetActive( true );
                m_UIButton.gameObject.SetActive( true );
                m_UIButton.spriteName = "button2_on";
            }

            m_TempStr.Remove( 0, m_TempStr.Length );
            // Builds a colored "LV.n" line with the level shown 1-based (index 2 shows LV.3), then
            // the kind's description with {P} replaced by its value.
            m_TempStr.Append( "[EBAC2BFF]LV." );
            m_TempStr.Append( (m_Index+1).ToString() );
            m_TempStr.Append( "\n" );
            // KNIGHTSOUL_COUNT shows the raw value; every other kind gets a "%" after it.
            if( nSort == DEF_Balancing_Emble.HONOR_EMBLE.KNIGHTSOUL_COUNT )
                m_TempStr.Append( GLOBAL.HONOR_EMBLE_TEXT[(int)nSort].Replace( "{P}", DEF_Balancing_Emble.getHonorEmbleValue( nSort, m_Index ).ToString() ) );
            else
                m_TempStr.Append( GLOBAL.HONOR_EMBLE_TEXT[(int)nSort].Replace( "{P}", DEF_Balancing_Emble.getHonorEmbleValue( nSort, m_Index ) + "%" ) );
            m_UIText.text = m_TempStr.ToString();
            



            // The lock sprite shows while DEF.gEmbleBag holds 0 for this emblem kind.
            if( DEF.gEmbleBag[ (int)m_Sort ] == 0 )
                m_UILock.gameObject.SetActive( true );
            else
                m_UILock.gameObject.SetActive( false ); 
        }
        else
            this.gameObject.SetActive( false );

    }

    /// <summary>
    /// Repeats the two-or-more check that also controls the button's visibility, so a hidden button
    /// cannot open the level-up popup.
    /// </summary>
    public void OnClick_LevelUP()
    {
        if( m_Count >= 2 )
        {
            m_POPNacklace.OpenLevelUP( m_Index );
        }
    }

    /// <summary>
    /// Starts the fade at alpha 0; FixedUpdate raises and then lowers it.
    /// </summary>
    public void StartEffect()
    {
        m_Timer = 1;
        m_UIEffect.gameObject.SetActive( true );
        m_UIEffect.alpha = 0.0f;
    }


    /// <summary>
    /// Must run before Refresh, since it finds the icon, count, text, button, lock and effect
    /// widgets under this row.
    /// </summary>
    public void Init(int nIndex, pop_nacklace nPOPNacklace ) 
    { 
        m_Index = nIndex; 
        m_POPNacklace = nPOPNacklace;

        m_UIIcon = this.transform.Find( "icon" ).GetComponent<UISprite>();
        m_UICount = m_UIIcon.transform.Find( "count" ).GetComponent<UILabel>();
        m_UIText = this.transform.Find( "text" ).GetComponent<UILabel>();
        
        m_UIButton = this.transform.Find( "button" ).GetComponent<UISprite>();
        m_UILock = this.transform.Find( "lock" ).GetComponent<UISprite>();

        m_UIEffect = m_UIIcon.transform.Find( "effect" ).GetComponent<UISprite>();
    }


    /// <summary>
    /// Per fixed step, tick 0 to 10 raises alpha by 0.02 up to 0.2, ticks 11 to 20 lower it back to
    /// 0, and tick 21 hides the effect and stops the timer. The first step after StartEffect has
    /// m_Timer 2 and tick 0.
    /// </summary>
    void FixedUpdate()
    {
        if( m_Timer > 0 )
        {
            m_Timer ++;

            int tick = m_Timer - 2;

            if( tick <= 10 )
                m_UIEffect.alpha = 0.02f * tick;
            else if( tick <= 20 )
                m_UIEffect.alpha = 0.2f - 0.02f * (tick-10); 
            else
            {
                m_UIEffect.gameObject.SetActive( false );
                m_Timer = 0;
            }
        }
    }
}
