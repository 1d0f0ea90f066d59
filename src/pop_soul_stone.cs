using UnityEngine;
using System.Text;

public class pop_soul_stone : MonoBehaviour 
{
	private int 		m_Focus;					//type of skull

	private long 		m_Value;					//current show value

	private pop_stone_upgrade m_POPUpgrade;			//upgrade pop

	private icon_soulstone[] 	m_IconSoulStone;		//list of 9 skulls

	private UIScrollView 		m_UIScroll;				//scrollview to scrool the 9 skulls

	private UIGrid 				m_UIShowGrid;			//grid for 9 skulls

	private Vector3 			m_TempVec;				//temp pos

	private GameObject			m_UIEffectCamera;		//UIeffectcamera		
	
	private StringBuilder 		m_TempStr = new StringBuilder();		//tempstr

//<--------------------------------------------->//

	//open class
	public void OnClick_Open()
	{
		this.gameObject.SetActive(true);		

		m_Focus		= 0;

		Refresh();

		// Reset the scroll only after Refresh has repositioned the grid.
		m_UIScroll.ResetPosition();

		m_UIEffectCamera.gameObject.SetActive(true);
	}

	//refeah all icons
	public void Refresh()
	{
		for(int i = 0; i < m_IconSoulStone.Length; i++)
		{
			m_IconSoulStone[i].Refresh(this.m_Focus);
		}

        m_UIShowGrid.Reposition();
	}

	//refreash focus type and refresh values
	public void RefeshFocus(int nFocus)
	{
		this.m_Focus = nFocus;

        Refresh();
	}

	//close the pop
	public void OnClick_Close()
	{
		m_UIEffectCamera.gameObject.SetActive(false);

		this.gameObject.SetActive (false);
		
		DEF.SoulRingListRefreshAll();
	}

	//update main value after try to break
	public void UpdateMainValue()
	{
		// Unlike Refresh, this leaves the grid layout untouched.
		for(int i = 0; i < m_IconSoulStone.Length; i++)
		{
			this.m_IconSoulStone[i].Refresh(this.m_Focus);
		}
	}

	//open upgrade pop
	public void OpenUpgradePOP(int nIndex)
	{
		this.m_POPUpgrade.Open( (DEF.SoulStone)nIndex );
	}

	//init
	public void Init()
	{
		// Init must run before OnClick_Open or OnClick_Close, which use this camera.
		m_UIEffectCamera = UnityEngine.GameObject.Find("UI Root").transform.Find("Camera").Find("Camera_effect").gameObject;

		//init popupgrade
		this.m_POPUpgrade = this.transform.Find("pop_stone_upgrade").GetComponent<pop_stone_upgrade>();

		this.m_POPUpgrade.Init(this);

		//init 
		this.m_IconSoulStone = new icon_soulstone[9];

		this.m_UIScroll = this.transform.Find("Scroll View").GetComponent<UIScrollView>();

		this.m_UIShowGrid = this.m_UIScroll.transform.Find("show_list").GetComponent<UIGrid>();

		icon_soulstone iconTemp = this.m_UIShowGrid.transform.Find("icon_stone").GetComponent<icon_soulstone>();

		for(int i = 0; i < this.m_IconSoulStone.Length; i++)
		{
			this.m_IconSoulStone[i] = Instantiate(iconTemp, iconTemp.transform.position, Quaternion.identity) as icon_soulstone;

			this.m_IconSoulStone[i].transform.parent = iconTemp.transform.parent;

			// Setting transform.parent keeps world scale, so local scale is forced back to 1 under
			// the grid.
			this.m_IconSoulStone[i].transform.localScale = new Vector3(1, 1, 1);

			// Each clone gets index 0 to 8, the same value later cast to DEF.SoulStone when
			// opening the upgrade pop.
			this.m_IconSoulStone[i].Init(i, this);
		}

		// Hide the template only after the loop, so the clones are copied from an active object
		// and the grid lays out just the nine clones.
		iconTemp.gameObject.SetActive(false);
	}
}
