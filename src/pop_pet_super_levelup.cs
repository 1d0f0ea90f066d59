/*
 * Shows a pet's new super level after a level-up and completes the level-up when the player
 * confirms. Init caches the parent skill popup and the labels. Open then fills the message, the
 * pet icon and the level label from the pet, taking the level from SuperLevel applied to its
 * current experience.
 */
using UnityEngine;

public class pop_pet_super_levelup : MonoBehaviour
{
	struct_save_pet m_Pet;
	pop_pet_skill m_UISkill;

	UILabel m_Text;
	UISprite m_UIPetIcon;
	UILabel m_UIPetLevel;

	int m_Index = 0;
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	public void Open( struct_save_pet nPet )
	{
		m_Pet = nPet;

		gameObject.SetActive( true );
		transform.Find( "pop" ).GetComponent<motion_pop>().Play();

		m_Text.text = GLOBAL.POP_TEXT_PET_SUPERLEVELUP.Replace( "[%]", nPet.SuperLevel(nPet.Exp).ToString() );

		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "pet_" );
		// Sprite names count from one, so pet index 0 uses the sprite pet_1.
		m_TempStr.Append( ( m_Pet.Index + 1 ).ToString() );
		m_UIPetIcon.spriteName = m_TempStr.ToString();

		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "LV." );
		m_TempStr.Append( nPet.SuperLevel(nPet.Exp).ToString() );
		m_UIPetLevel.text = m_TempStr.ToString();
	}

	public void Close()
	{
		gameObject.SetActive( false );
	}

	public void OnClick_OK()
	{
		Close();

		// The level-up is finalised only when the player confirms, and this runs before the skill
		// popup redraws.
		m_Pet.LevelUPFinish();

		// UI 리프레쉬
		{			
			m_UISkill.Refresh();
		}
	}

	public void Init( pop_pet_skill nPOPSkill )
	{
		m_UISkill = nPOPSkill;

		m_Text = transform.Find( "pop" ).Find( "text" ).GetComponent<UILabel>();
		m_UIPetIcon = transform.Find( "pop" ).Find( "pet" ).GetComponent<UISprite>();
		m_UIPetLevel = transform.Find( "pop" ).Find( "count" ).GetComponent<UILabel>();
	}
}
