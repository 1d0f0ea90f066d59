/*
 * Fills one pet icon from a saved pet record. Awake caches the child widgets, and Refresh relies
 * on those references to set the portrait sprite, grade arrows, level label, plus label and
 * skill-type icon each time it runs. Data comes from the struct_save_pet passed in and from
 * Datamanager.getPetInfo for the grade and skill sort. The SHOW mode only decides whether the
 * level and plus labels stay visible.
 */
using UnityEngine;
using System.Text;

public class pet_icon : MonoBehaviour
{
	public enum SHOW
	{
		PET_SETTING_LIST = 0,

		PET_SELECTED,
		PET_HAVE_LIST,
		PET_GATCHA,
		PET_FOCUS
	}

	int			m_FightListIndex = -1;

	int					m_PetIndex;
	
	int					m_ShowLevel;
	bool				m_UpEffect;
	
	SHOW				m_Show;

	UISprite			m_UIImage;
	ug_arrow			m_UIGrade;
	UILabel				m_UILevel;
	UILabel				m_UIPlus;
	UISprite			m_UISortIcon;

	page_pet			m_PagePet;
	UISprite			m_UIBack;
	
	struct_save_pet		m_Pet;

	Vector3 m_TempVec;

	StringBuilder m_TempStr = new StringBuilder();

	public void Refresh(struct_save_pet nPet, SHOW nShow )
    {
		// Every label is made active again first, because an earlier gacha or zero-plus refresh
		// may have hidden it.
		gameObject.SetActive( true );

        m_Show = nShow;
        m_PetIndex = nPet.Index;
		
		m_UIGrade.gameObject.SetActive( true );
		m_UILevel.gameObject.SetActive( true );
        m_UIPlus.gameObject.SetActive(true);
        
		m_UpEffect = false;
        m_ShowLevel = nPet.Level;
        m_Pet = nPet;
        
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "pet_" );
        
        // Indexes ending in 5 switch to the next sprite when IsChange is set: 15 gives pet_16,
        // while an unchanged 15 gives pet_15 and 12 gives pet_12.
        if (m_PetIndex % 10 == 5)
        {
            if (m_Pet.IsChange)
            {
                m_TempStr.Append((m_PetIndex + 1).ToString());
            }
            else
            {
                m_TempStr.Append(m_PetIndex.ToString());
            }
        }
        else
        {
            m_TempStr.Append(m_PetIndex.ToString());
        }
		
		m_UIImage.spriteName = m_TempStr.ToString();
		
		m_UIGrade.Show( Datamanager.getPetInfo( nPet.Index ).Grade, false, 0 );
		
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "LV." );
		m_TempStr.Append( nPet.Level );

		// A super level above 8 shows SUPER; 1 to 8 shows progress, so level 7 with 3 gives LV.7
		// [ffdd00](3/8); 0 adds nothing.
		int nSuperLe = nPet.SuperLevel( nPet.Exp );
		if( nSuperLe > 0 )
		{
			if( nSuperLe > 8 )
			{
				m_TempStr.Append( " [00FFEAFF]SUPER" );
			}
			else
			{
				m_TempStr.Append( " [ffdd00](" );
				m_TempStr.Append( nSuperLe );
				m_TempStr.Append( "/8)" );
			}
		}

		m_UILevel.text  = m_TempStr.ToString();

		m_TempStr.Remove( 0, m_TempStr.Length );
        m_TempStr.Append( "+" );
        m_TempStr.Append( nPet.Plus );
		m_UIPlus.text   = m_TempStr.ToString();
		
		int aa = Datamanager.getPetInfo( m_Pet.Index ).SKILL_SORT;
		
		// SKILL_SORT values other than 10, 20, 30, 40 and 50 leave the previous sort icon in
		// place.
		if( aa == 10 ) m_UISortIcon.spriteName = "pet_skill_warrior";
		else if( aa == 20 ) m_UISortIcon.spriteName = "pet_skill_hero";
		else if( aa == 30 ) m_UISortIcon.spriteName = "pet_skill_gold";
		else if( aa == 40 ) m_UISortIcon.spriteName = "pet_skill_complex";
		else if( aa == 50 ) m_UISortIcon.spriteName = "pet_skill_ring";

		if (m_Show == SHOW.PET_GATCHA)
		{
			m_UIPlus.gameObject.SetActive( false );
			m_UILevel.gameObject.SetActive( false );
		}
		else
		{
			m_UIPlus.gameObject.SetActive( true );
			// Outside gacha mode, a plus of 0 hides the plus label.
			if( m_Pet.Plus == 0 ) m_UIPlus.gameObject.SetActive( false );
		}
	}

    void Awake()
    {
        m_UIImage   = transform.GetComponent<UISprite>();
		m_UIGrade	= transform.Find( "grade" ).GetComponent<ug_arrow>();
        m_UILevel   = transform.Find( "level" ).GetComponent<UILabel>();
        m_UIPlus = transform.Find("plus").GetComponent<UILabel>();
        m_UIBack	= transform.Find( "back" ).GetComponent<UISprite>();

		m_UISortIcon = transform.Find( "sort_icon" ).GetComponent<UISprite>();

		m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
    }
}
