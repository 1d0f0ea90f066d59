/*
 * Shows an upgrade popup for the jewel bag's level, which can be paid for with soul or with cash,
 * and raises that level once payment succeeds. Init must run first, since it finds every child
 * widget by name and every other method uses them. Open fills the labels and starts a small scale
 * pulse, the two OpenBuy handlers show the confirm panel and record which currency was picked, and
 * OnClick_Open charges that currency and starts the upgrade coroutine. Update dims the jewel
 * button, runs the pulse and handles the back key.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class pop_jewel_bag : MonoBehaviour
{
   /// <summary>
   /// Chosen by the last OpenBuy handler; OnClick_Open reads it to pick soul (false) or cash
   /// (true).
   /// </summary>
   private bool m_OpenCash = false;

   private pop m_POP;

   private UISprite m_UIPOP;

   private UISprite m_UIButton_Jewel;

   private UISprite m_UIIcon1;

   private UISprite m_UIIcon2;

   private UILabel m_UICount1;

   private UILabel m_UICount2;

   private UILabel m_UIEmble;

   private UILabel m_UICash;

   private UILabel m_UIText;

   private UISprite m_UIPOPConfirm;

   private UILabel m_UIPOPConfirmCoin;

   private UILabel m_UIPOPConfirmCash;

   private StringBuilder m_TempStr = new StringBuilder();

   private Vector3 m_TempVec;

   private long m_Emble;
   /// <summary>
   /// Update reads row 0 as an index for DEF.getJewelCount and a price to compare against it.
   /// </summary>
   private long[,] m_Jewel = new long[ 2, 2 ];

   /// <summary>
   /// Zero means no pulse is running; any positive value is a frame counter read and advanced by
   /// UpdateOpen.
   /// </summary>
   private int m_OpenTimer = 0;

   /// <summary>
   /// Set while the upgrade coroutine waits, so a second confirm tap cannot charge twice; Open
   /// clears it.
   /// </summary>
   private bool m_Upgrading = false;

   //------------------------------------------------------------------------------
   public void Open()
   {
      this.gameObject.SetActive( true );

      m_UIPOPConfirm.gameObject.SetActive( false );

      int tLv = DEF.getJewelBagLevel;

      // The builder is shared by Open and both upgrade paths, so it is emptied before each use.
      m_TempStr.Remove( 0 , m_TempStr.Length );
      m_TempStr.Append( "[5B3F2D]" );

      // Builds a colored line showing the bag limit at the current level and then at the next
      // level.
      m_TempStr.Append( DEF_String.ShowShort( DEF_Balancing_Jewel.getJewelBagMax( tLv ).ToString() ) );
      m_TempStr.Append( "  >  [ffcc00]" );
      m_TempStr.Append( DEF_String.ShowShort( DEF_Balancing_Jewel.getJewelBagMax( tLv + 1 ).ToString() ) );

      m_UIText.text = m_TempStr.ToString();

      m_UICount1.gameObject.SetActive( false );
      m_UICount2.gameObject.SetActive( false );

      m_UIEmble.text = DEF_Balancing_Jewel.getNeedJewelBackUPCoin.ToString();
      m_UICash.text = DEF_Balancing_Jewel.getNeedJewelBackUPCash.ToString();

      // Starts the pulse on the outer popup; each OpenBuy handler sets it too, which replays the
      // pulse.
      m_OpenTimer = 1;
      m_Upgrading = false;
   }

   //------------------------------------------------------------------------------
   public void OnClick_OpenBuy_Jewel()
   {
      m_OpenTimer = 1;

      // 사실여부 물어보기
      m_UIPOPConfirm.gameObject.SetActive( true );
      m_UIPOPConfirmCoin.gameObject.SetActive( true );
      m_UIPOPConfirmCash.gameObject.SetActive( false );

      m_UIPOPConfirmCoin.text = DEF_Balancing_Jewel.getNeedJewelBackUPCoin.ToString();
      m_OpenCash = false;
   }

   //------------------------------------------------------------------------------
   public void OnClick_OpenBuy_Cash()
   {
      m_OpenTimer = 1;

      // 사실여부 물어보기
      m_UIPOPConfirm.gameObject.SetActive( true );
      m_UIPOPConfirmCoin.gameObject.SetActive( false );
      m_UIPOPConfirmCash.gameObject.SetActive( true );

      m_UIPOPConfirmCash.text = DEF_Balancing_Jewel.getNeedJewelBackUPCash.ToString();
      m_OpenCash = true;
   }

   //------------------------------------------------------------------------------
   public void OnClick_Close_OpenPOP()
   {
      m_UIPOPConfirm.gameObject.SetActive( false );
   }

   //------------------------------------------------------------------------------
   public void OnClick_Open()
   {
      // Ignores taps made after a purchase has been charged but before the level has risen.
      if( m_Upgrading )
      {
         return;
      }

      if( !m_OpenCash )
      {
         OnClick_Upgrade_Jewel();
      }
      else
      {
         OnClick_Upgrade_Cash();
      }
   }

   //------------------------------------------------------------------------------
   void OnClick_Upgrade_Jewel()
   {
      int tPrice = DEF_Balancing_Jewel.getNeedJewelBackUPCoin;

      // Charges only when the balance covers the price; otherwise the shared alert popup opens and
      // nothing changes.
      if( DEF.Soul >= tPrice )
      {
         DEF.UseSoul( -tPrice );

         m_TempStr.Remove( 0 , m_TempStr.Length );
         // The level is read before JewelBagLevelUP runs, so at level 3 the logged key is
         // "emble_jewel_bag_3".
         m_TempStr.Append( "emble_jewel_bag_" );
         m_TempStr.Append( DEF.getJewelBagLevel.ToString() );

         MyIgaw.Log_Retention( m_TempStr.ToString() );

         StartCoroutine( OnClick_Upgrade() );
      }
      else
      {
         m_POP.Open( "alert_less_soul" );
      }
   }

   //------------------------------------------------------------------------------
   void OnClick_Upgrade_Cash()
   {
      int tPrice = DEF_Balancing_Jewel.getNeedJewelBackUPCash;

      if( DEF.Cash >= tPrice )
      {
         DEF.UseCash( -tPrice );

         m_TempStr.Remove( 0 , m_TempStr.Length );

         m_TempStr.Append( "cash_jewel_bag_" );
         m_TempStr.Append( DEF.getJewelBagLevel.ToString() );

         MyIgaw.Log_Retention( m_TempStr.ToString() );

         StartCoroutine( OnClick_Upgrade() );
      }
      else
      {
         m_POP.Open( "alert_less_cash" );
      }
   }

   //------------------------------------------------------------------------------
   IEnumerator OnClick_Upgrade()
   {
      m_Upgrading = true;
      // The level is raised, saved and the popup hidden only after this short delay.
      yield return new WaitForSeconds( 0.15f );
      DEF.JewelBagLevelUP();
      DEF.SAVE();
      DEF.SAVE_DEVICE();

      this.gameObject.SetActive( false );
      yield return null;
   }

   //------------------------------------------------------------------------------
   public void Close()
   {
      this.gameObject.SetActive( false );
   }

   //------------------------------------------------------------------------------
   public void Init()
   {
      // Finds the shared alert popup through a fixed path from the scene's UI Root; Update also
      // uses it to decide whether the back key belongs here.
      m_POP = GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "pop" ).GetComponent<pop>();

      m_UIPOP = transform.Find( "pop" ).GetComponent<UISprite>();

      m_UIButton_Jewel = m_UIPOP.transform.Find( "button" ).GetComponent<UISprite>();
      m_UIEmble = m_UIPOP.transform.Find( "button" ).Find( "coin" ).GetComponent<UILabel>();
      m_UICount1 = m_UIPOP.transform.Find( "button" ).Find( "jewel_1" ).GetComponent<UILabel>();
      m_UICount2 = m_UIPOP.transform.Find( "button" ).Find( "jewel_2" ).GetComponent<UILabel>();

      m_UIIcon1 = m_UICount1.transform.Find( "icon" ).GetComponent<UISprite>();
      m_UIIcon2 = m_UICount2.transform.Find( "icon" ).GetComponent<UISprite>();

      m_UICash = m_UIPOP.transform.Find( "button_cash" ).Find( "cash" ).GetComponent<UILabel>();

      m_UIText = m_UIPOP.transform.Find( "level" ).GetComponent<UILabel>();

      m_UIPOPConfirm = m_UIPOP.transform.Find( "pop_result" ).GetComponent<UISprite>();
      m_UIPOPConfirmCoin = m_UIPOPConfirm.transform.Find( "coin" ).GetComponent<UILabel>();
      m_UIPOPConfirmCash = m_UIPOPConfirm.transform.Find( "cash" ).GetComponent<UILabel>();

   }

   //------------------------------------------------------------------------------
   void Update()
   {
      int tIndex = ( int )m_Jewel[ 0, 0 ];
      long tPrice = m_Jewel[ 0, 1 ];

      if( DEF.getJewelCount( tIndex ) < tPrice )
      {
         if( m_UIButton_Jewel.alpha > 0.3f )
         {
            m_UIButton_Jewel.alpha = 0.3f;
         }
      }
      else
      {
         if( m_UIButton_Jewel.alpha < 1.0f )
         {
            m_UIButton_Jewel.alpha = 1.0f;
         }
      }

      UpdateOpen();

      // While the alert popup is showing, the back key is left for it; otherwise the flag is
      // consumed and this popup closes.
      if( DEF.gBACKKEY && ( !this.m_POP.gameObject.activeSelf ) )
      {
         DEF.gBACKKEY = false;
         Close();
      }
   }

   //------------------------------------------------------------------------------
   void UpdateOpen()
   {
      // Worked trace after Open sets the timer to 1: the next frame gives tCount 0 and scale 0.98,
      // growing by 0.01 a frame to 1.03 at tCount 5. It then shrinks to 1.00 by tCount 8.
      if( m_OpenTimer > 0 )
      {
         m_OpenTimer++;

         int tCount = m_OpenTimer - 2;
         float tScale = 1.0f;

         if( tCount < 6 )
         {
            tScale = 0.98f + ( tCount * 0.01f );
         }
         else if( tCount < 9 )
         {
            tScale = 1.02f - ( ( tCount - 6 ) * 0.01f );
         }
         else
         {
            // At tCount 9 the timer stops and tScale keeps its default 1.0, so the popup always
            // ends at full size.
            m_OpenTimer = 0;
         }

         m_TempVec.Set( tScale, tScale, tScale );

         m_UIPOP.transform.localScale = m_TempVec;
      }

   }


}
