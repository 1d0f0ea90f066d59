/*
 * Shows the dungeon-mode picker and forwards each choice to the owning pop_select_dungeon. Init
 * must run before Open, because Open tints the soul-dungeon and PVP entries and shows or hides
 * their lock sprites. The click handlers later read those lock sprites to decide whether to act.
 */
using UnityEngine;

public class pop_select_dungeon_mode : MonoBehaviour {
	
	
	// ########### MOTION POP
	private motion_pop m_POP;
	
	// ########### THIS POP
	private pop_select_dungeon m_POPDungeon;
	
	// ########### SOUL BOX
	private UISprite m_UISoulDungeon;			
	private UISprite m_UISoulPVP;			
	private UISprite m_UILockSoulDungeon;	
	private UISprite m_UILockSoulPVP;		
	
#region PUBLIC_FUNCTION	
	public void Open(){
		gameObject.SetActive(true);
		
		// At 34 or above both entries are drawn at full colour and unlocked; below that they are
		// greyed to 158 and locked.
		if(DEF.gBestSword >= 34){
			m_UISoulDungeon.color = UG.COLOR(255, 255, 255);
			m_UISoulPVP.color = UG.COLOR(255, 255, 255);
			m_UILockSoulDungeon.gameObject.SetActive(false);
			m_UILockSoulPVP.gameObject.SetActive(false);
		}else{
			m_UISoulDungeon.color = UG.COLOR(158, 158, 158);
			m_UISoulPVP.color = UG.COLOR(158, 158, 158);
			m_UILockSoulDungeon.gameObject.SetActive(true);
			m_UILockSoulPVP.gameObject.SetActive(true);
		}
	}
	
	public void OnClick_Close(){
		gameObject.SetActive(false);
	}
	
	public void OnClick_GoDungeon(){
		m_POPDungeon.OpenSelectDungeon();
	}
	
	public void OnClick_GoSoulDungeon(){
		// The lock sprite's active state set in Open is the only gate, so this click does nothing
		// while the lock is showing.
		if(!m_UILockSoulDungeon.gameObject.activeSelf){
			m_POPDungeon.OpenSelectSoulDungeon();
		}
	}
	
	public void OnClick_GoPVP(){
		if(!m_UILockSoulPVP.gameObject.activeSelf){
			m_POPDungeon.OpenPVP();
		}
	}

#endregion
#region INIT	
	public void Init(pop_select_dungeon nPOP){
		m_POPDungeon = nPOP;
		m_POP = transform.Find("pop").GetComponent<motion_pop>();
		
		m_UISoulDungeon = m_POP.transform.Find("Grid").Find("dungeon2").GetComponent<UISprite>();
		m_UISoulPVP = m_POP.transform.Find("Grid").Find("dungeon3").GetComponent<UISprite>();
		m_UILockSoulDungeon = m_POP.transform.Find("Grid").Find("dungeon2").Find("lock").GetComponent<UISprite>();
		m_UILockSoulPVP = m_POP.transform.Find("Grid").Find("dungeon3").Find("lock").GetComponent<UISprite>();
	}
#endregion	
}
