/*
 * Lets the player choose how many normal and super pet stones to feed a pet, then applies the
 * experience they give. Init must run first because it caches the parent skill popup and every
 * label and icon. Open then reads the pet's stone type and takes the owned stock of both stone
 * kinds from DEF.gPetStoneList as the pick limits. It also resets both picks. Each click raises
 * one pick within its limit and redraws through Refresh, and OnClick_OK spends the picks from the
 * shared stock and asks the skill popup to redraw.
 */
using UnityEngine;

public class pop_pet_super_exp : MonoBehaviour
{
	struct_save_pet m_Pet;
	pop_pet_skill m_UISkill;

	UISprite m_UIIcon;
	UISprite m_UIIconSuper;
	UILabel m_UICount;
	UILabel m_UICountSuper;
	UILabel m_UIUpCount;

	int m_Index = 0;
	int m_IndexSuper = 0;
	int m_CountNormal = 0;
	int m_CountSuper = 0;
	int m_MaxNormal = 0;
	int m_MaxSuper = 0;
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	public void Open( struct_save_pet nPet )
	{
		m_Pet = nPet;

		gameObject.SetActive( true );
		transform.Find( "pop" ).GetComponent<motion_pop>().Play();
		
		m_CountNormal = 0;
		m_CountSuper = 0;

		int tStoneSort = m_Pet.StoneSort;

		// Each stone type owns a block of five stock entries, with the normal stone first and the
		// super stone second, so type 2 uses entries 10 and 11.
		m_Index = tStoneSort*5;	
		
		// 노멀
		{
			m_UIIcon.spriteName = DEF_Balancing_Pet.getStoneSprite( tStoneSort, 0 );
			m_MaxNormal = DEF.gPetStoneList[ m_Index ];
		}

		// 슈퍼
		{
			m_IndexSuper = tStoneSort * 5 + 1;

			m_UIIconSuper.spriteName = DEF_Balancing_Pet.getStoneSprite( tStoneSort, 1 );
			m_MaxSuper = DEF.gPetStoneList[ m_IndexSuper ];
		}

		Refresh();
	}
	
	public void Refresh()
	{
		// 개수 ( 노멀 / 슈퍼 )
		{
			m_TempStr.Remove( 0, m_TempStr.Length );
			
			m_TempStr.Append( m_CountNormal.ToString() );
			m_TempStr.Append( " / " );
			
			// The colour tag before the owned count shows whether any stone of this kind is owned
			// at all.
			if( m_MaxNormal > 0 )
			{// 보유						
				m_TempStr.Append( "[ffdd00]" );
			}
			else
			{// 미보유
				m_TempStr.Append( "[ff0000]" );
			}
						
			m_TempStr.Append( m_MaxNormal.ToString() );
			
			m_UICount.text = m_TempStr.ToString();
		}
		
		{
			m_TempStr.Remove( 0, m_TempStr.Length );
			
			m_TempStr.Append( m_CountSuper.ToString() );
			m_TempStr.Append( " / " );
			
			if( m_MaxSuper > 0 )
			{// 보유						
				m_TempStr.Append( "[ffdd00]" );
			}
			else
			{// 미보유
				m_TempStr.Append( "[ff0000]" );
			}
						
			m_TempStr.Append( m_MaxSuper.ToString() );
			
			m_UICountSuper.text = m_TempStr.ToString();
		}

		// 증가량
		{
			// A super stone is worth three normal ones, so 2 normal and 1 super give 5, shown as
			// +5, while zero shows as a plain 0.
			int tUpExp = m_CountNormal + ( m_CountSuper * 3 );

			m_TempStr.Remove( 0, m_TempStr.Length );

			if( tUpExp > 0 )
			{
				m_TempStr.Append( "+" );
			}

			m_TempStr.Append( tUpExp.ToString() );

			m_UIUpCount.text = m_TempStr.ToString();
		}
	}

	public void Close()
	{
		gameObject.SetActive( false );
	}

	public void OnClick_OK()
	{
		Close();

		// Stock is only spent here on confirm, so closing without OK spends nothing, and the next
		// Open resets the picks.
		DEF.gPetStoneList[ m_Index ] -= m_CountNormal;
		DEF.gPetStoneList[ m_IndexSuper ] -= m_CountSuper;

		m_Pet.ExpUP( m_CountNormal + ( m_CountSuper * 3 ) );		

		// UI 리프레쉬
		{			
			m_UISkill.RefreshSuper();
		}
	}

	public void OnClick_Normal()
	{
		// The owned stock caps the pick, so the stock entry cannot be driven below zero.
		if( m_MaxNormal > m_CountNormal )
		{
			m_CountNormal++;
			Refresh();
		}
	}

	public void OnClick_Super()
	{
		if( m_MaxSuper > m_CountSuper )
		{
			m_CountSuper++;
			Refresh();
		}
	}

	public void Init( pop_pet_skill nPOPSkill )
	{
		m_UISkill = nPOPSkill;
		
		m_UIIcon = transform.Find( "pop" ).Find( "icon" ).GetComponent<UISprite>();
		m_UIIconSuper = transform.Find( "pop" ).Find( "icon_super" ).GetComponent<UISprite>();
		
		m_UICount = m_UIIcon.transform.Find( "count" ).GetComponent<UILabel>();
		m_UICountSuper = m_UIIconSuper.transform.Find( "count" ).GetComponent<UILabel>();
		
		m_UIUpCount = transform.Find( "pop" ).Find( "back_down" ).Find( "count" ).GetComponent<UILabel>();
	}
}
