using UnityEngine;
using System.Text;

/// <summary>
/// The guided tutorial at UI Root/Camera/Tutorial (RootUI.Tutorial), steps 1 to 9. A step shows its
/// lines, the terms story/tutorial/tutorial_GROUP_N, one per OnClick_Next, works the screens it
/// talks about on the way (the page_field, page_village and screen_intro hooks) and on its end sets
/// the field mission it taught. While a step from 2 on is open DEF.gTutorial holds its number, so
/// page_field.StartGame can reopen step 8 after a restart; step 1 keeps 1, which the title and the
/// village read as the first run. An ended step leaves END, and the game starts in the village.
/// The field holds its fight while a step is open. OnClick_Close skips ahead, still doing what the
/// skipped lines would have done.
/// </summary>
public class Tutorial : MonoBehaviour
{
	public const int END = 10;

	// Line group and line count of steps 1 to 9.
	private static readonly string[] GROUP = { "", "shop", "hero", "pet", "stage50", "dungeon", "stage100", "reset", "last", "ending" };
	private static readonly int[] PAGE = { 0, 36, 17, 14, 11, 24, 19, 23, 25, 24 };

	private int m_Step = 0;
	private int m_Page = 0;
	private I2.Loc.Localize m_UIText = null;
	private page_field m_PageField = null;
	private page_village m_PageVillage = null;
	private screen_intro m_PageIntro = null;
	private GameObject m_StoryManager = null;
	private StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// A step asked for while another is open ends that one first; the open step itself is kept.
	/// </summary>
	public void Open(int nStep)
	{
		if(m_Step == nStep && gameObject.activeSelf)
		{
			return;
		}
		if(m_Step != 0)
		{
			OnClick_Close();
		}
		gameObject.SetActive(true);
		m_StoryManager.SetActive(true);
		if(m_PageField == null)
		{
			m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
			m_PageVillage = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
			m_PageIntro = GameObject.Find("UI Root").transform.Find("Camera").Find("screen_intro").GetComponent<screen_intro>();
		}
		m_Step = nStep;
		m_Page = 0;
		if(nStep > 1)
		{
			DEF.gTutorial = nStep;
			DEF.SAVE();
		}
		OnClick_Next();
	}

	public void OnClick_Next()
	{
		if(m_Step == 0 || MovingToVillage)
		{
			return;
		}
		m_Page++;
		if(m_Page > PAGE[m_Step])
		{
			End();
			return;
		}
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("story/tutorial/tutorial_");
		m_TempStr.Append(GROUP[m_Step]);
		m_TempStr.Append("_");
		m_TempStr.Append(m_Page);
		m_UIText.SetTerm(m_TempStr.ToString());
		DoPage();
	}

	/// <summary>
	/// Runs the remaining lines at once; in step 1 it stops at the move into the village.
	/// </summary>
	public void OnClick_Close()
	{
		int tStep = m_Step;
		while(m_Step != 0 && m_Step == tStep && MovingToVillage == false)
		{
			OnClick_Next();
		}
	}

	/// <summary>
	/// From line 6 of step 1 the title moves into the village; taps wait until the title is gone,
	/// since the shop lines work the village.
	/// </summary>
	private bool MovingToVillage
	{
		get { return m_Step == 1 && m_Page >= 6 && m_PageIntro.gameObject.activeSelf; }
	}

	/// <summary>
	/// The manager who reads the lines stands on the field (page_field/tutorial_manager) only while a
	/// step is open, and page_field holds its attacks while it does.
	/// </summary>
	void Awake()
	{
		m_UIText = transform.Find("text").GetComponent<I2.Loc.Localize>();
		m_StoryManager = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").Find("tutorial_manager").gameObject;
		m_StoryManager.SetActive(false);
	}

	/// <summary>
	/// What a line does besides showing its text, keyed step * 100 + line.
	/// </summary>
	private void DoPage()
	{
		switch(m_Step * 100 + m_Page)
		{
		// Shop: the title moves into the village, whose shop is still closed, and the manager
		// shows it being opened, raised, staffed, and the mission bar.
		case 106: m_PageIntro.StartGame_AfterFirstStory(); break;
		case 110:
			if(DEF.VillageBuildingLevel(0) == 0)
			{
				m_PageVillage.OnClick_Open();
			}
			break;
		case 114: m_PageVillage.OnClick_Tutorial_Once(0); break;
		case 118: m_PageVillage.OnClick_Tutorial_UpNext(); break;
		case 122: m_PageVillage.OnClick_Tutorial_OpenManager(); break;
		case 125: m_PageVillage.OnClick_Tutorial_BuyManager(); break;
		case 128: m_PageField.Tutorial_OpenMissionPOP(); break;
		case 131: m_PageField.Tutorial_CloseMissionPOP(); break;
		case 133: m_PageField.Tutorial_SetEvent(1); break;
		case 135: m_PageField.Tutorial_GetEventReward(); break;
		// Hero: the jewels that power up the sword.
		case 205: m_PageField.Tutorial_OpenJewelPOP(); break;
		case 210: m_PageField.Tutorial_CloseJewelPOP(); break;
		// Pet: the skills of the first pet, when there is one.
		case 305:
			if(DEF.gPetList[0].Index >= 0)
			{
				m_PageField.Tutorial_OpenPetInfo();
			}
			break;
		case 310:
			if(DEF.gPetList[0].Index >= 0)
			{
				m_PageField.Tutorial_ClosePetInfo();
			}
			break;
		// Dungeon: the dungeon list is left open for the memory dungeon mission.
		case 506: m_PageField.TutorialOpenDungeon(); break;
		// Rebirth: the accessories, then the upgrade list down to rebirth and back.
		case 704: m_PageField.Tutorial_OpenAccesory(); break;
		case 710: m_PageField.Tutorial_CloseAccesory(); break;
		case 718: m_PageField.Tutorial_Rescroll(); break;
		// Last: the manager's mission.
		case 808: m_PageField.Tutorial_OpenManagerMission(); break;
		case 818: m_PageField.Tutorial_CloseManagerMission(); break;
		}
	}

	/// <summary>
	/// Steps 2 to 8 end on their mission (step 1 set its own on the way); step 9 ends the tutorial
	/// with the manager on the field.
	/// </summary>
	private void End()
	{
		int tStep = m_Step;
		m_Step = 0;
		gameObject.SetActive(false);
		m_StoryManager.SetActive(false);
		DEF.gTutorial = END;
		if(tStep == 1)
		{
			m_PageField.EndShopTutorial();
			m_PageField.VillageRefresh();
		}
		else if(tStep < 9)
		{
			m_PageField.Tutorial_SetEvent(tStep);
		}
		else
		{
			m_PageField.RefreshManager();
		}
		DEF.SAVE();
	}
}
