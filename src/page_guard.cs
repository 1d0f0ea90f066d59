/*
 * Runs a costume page with seven tabs, each a scroll list of item rows cloned from one template
 * row. Init resolves every reference by hierarchy path, builds the lists and selects the first
 * tab, so it must run before any other member. The tab handlers show one scroll view and swap the
 * tab icon sprites. Stone purchases open a confirm popup and record a pending code in
 * m_WaitConfirm, which Update polls each frame through Confirm. The rest of the state lives in
 * shared globals such as DEF.gManagerLevel and the DEF.gStone values, which are read here and
 * written on purchase.
 */
using UnityEngine;

public class page_guard : MonoBehaviour {

	/// <summary>
	/// Scratch vector reused for every localPosition assignment; each use sets all three components
	/// first, so no value carries over between uses.
	/// </summary>
	private Vector3 m_TempVec;
	private RootUI m_UIRoot;
    private page_field m_PageField;
	private pop_guard_info m_PopGuard;
	private pop_confirm m_POPConfirm;
	private pop_confirm_manager_weapon m_POPConfirmManager;
	private pop_confirm_wing_up m_POPConfirmWing;
	private motion_pop m_TextConfirmTip;
	private pop m_POP;

	private UIScrollView m_UIScroll1;
	private UIScrollView m_UIScroll2;
	private UIScrollView m_UIScroll3;
	private UIScrollView m_UIScroll4;
	private UIScrollView m_UIScroll5;
	private UIScrollView m_UIScroll6;
	private UIScrollView m_UIScroll1_1;

	private UIGrid m_UIGridTap1;
	private UIGrid m_UIGridTap2;
	private UIGrid m_UIGridTap3;
	private UIGrid m_UIGridTap4;
	private UIGrid m_UIGridTap5;
	private UIGrid m_UIGridTap6;
	private UIGrid m_UIGridTap1_1;

	private UISprite m_UITapFocus;
	private UISprite m_UIButton4_1;
	private UISprite m_UIButton4_2;
	private UISprite m_UIButton4_3;
	private UISprite m_UIButton4_4;
	private UISprite m_UIButton4_5;
	private UISprite m_UIButton4_6;
	private UISprite m_UIButton4_1_1;
	private scroll_item_armor[] m_UIItem1;
	private scroll_item_armor[] m_UIItem2;
	private scroll_item_armor_else[] m_UIItem3;
	private scroll_item_armor_else[] m_UIItem4;
	private scroll_item_armor_else[] m_UIItem5;
	private scroll_item_wing[] m_UIItem6;
	private scroll_item_armor_manager[] m_UIItem1_1;

	/// <summary>
	/// Index 0 to 4 hold the labels of Scroll View1 to Scroll View5, index 5 holds Scroll View1_1
	/// and index 6 holds Scroll View_wing, the reverse of the last two slots in m_TapIcon.
	/// </summary>
	private UILabel[] m_ItemBoxName = new UILabel[7];
	private UILabel[] m_ItemBoxText = new UILabel[7];

	/// <summary>
	/// Index 0 to 4 are the icons of tap_1 to tap_5, index 5 is tap_6 (the wing tab) and index 6 is
	/// tap_hero (the manager tab), the same sprite that m_TapManagerIcon holds.
	/// </summary>
	private UISprite[] m_TapIcon = new UISprite[7];
	private UISprite m_TapManagerIcon;
	private UISprite m_TapManagerIconLock;
	private UISprite m_TapWingIconLock;

	/// <summary>
	/// Pending purchase code: 0 means none, 1 to 6 mean armor, helmet, shirt, pants, sock and wing,
	/// and 11 means manager. The OnClick_BuyStone handlers set it and Confirm clears it.
	/// </summary>
	private int m_WaitConfirm;

	/// <summary>
	/// Shows the page and closes the info popup. It then refreshes only the armor, helmet and
	/// manager rows; the wing rows are refreshed when their tab is clicked.
	/// </summary>
	public void Open(){
		this.gameObject.SetActive(true);
		m_PopGuard.Close();
		for(int i=0;i<m_UIItem1.Length;++i){
			m_UIItem1[i].Refresh();
		}
		for(int i=0;i<m_UIItem2.Length;++i){
			m_UIItem2[i].Refresh();
		}
		for(int i=0;i<m_UIItem1_1.Length;++i){
			m_UIItem1_1[i].Refresh();
		}
		
		// Opens tutorial step 5 only when the global event index is 4 and the event value is -1.
		if(DEF.gEventIndex == 4 && DEF.gEvent == -1){
			m_UIRoot.Tutorial.Open(5);
		}
		// With manager level 0 the wing and manager tabs show their lock sprites and hide their
		// icons. OnClick_Tap6 and OnClick_Tap1_1 also refuse with an alert in that case, so the
		// lock here is only visual.
		if(DEF.gManagerLevel==0){
			m_TapWingIconLock.gameObject.SetActive(true);
			m_TapManagerIconLock.gameObject.SetActive(true);
			m_TapIcon[6].gameObject.SetActive(false);
			m_TapIcon[5].gameObject.SetActive(false);
		}
		else{
			m_TapWingIconLock.gameObject.SetActive(false);
			m_TapManagerIconLock.gameObject.SetActive(false);
			m_TapIcon[6].gameObject.SetActive(true);
			m_TapIcon[5].gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Every tab handler follows the same steps: move the focus marker, show exactly one scroll
	/// view, reset its scroll position, refresh the row buttons, refresh that tab's stone button,
	/// then mark its icon "on". The focus x runs from -300 for tab 1 to 300 for the manager tab in
	/// steps of 100, with y fixed at -23.61.
	/// </summary>
	public void OnClick_Tap1(){
		m_TempVec.Set(-300f, -23.61f, 0f);
		m_UITapFocus.transform.localPosition = m_TempVec;
		m_UIScroll1.gameObject.SetActive(true);
		m_UIScroll2.gameObject.SetActive(false);
		m_UIScroll3.gameObject.SetActive(false);
		m_UIScroll4.gameObject.SetActive(false);
		m_UIScroll5.gameObject.SetActive(false);
		m_UIScroll6.gameObject.SetActive(false);
		m_UIScroll1_1.gameObject.SetActive(false);
		m_UIScroll1.ResetPosition();
		
		// The buttons are refreshed before MoveEffect, so each row's effect starts from its
		// updated button state.
		ButtonRefresh(DEF_COSTUME.SORT.ARMOR);
		for(int i=0;i<m_UIItem1.Length;++i){
			m_UIItem1[i].MoveEffect();
		}
		
		ButtonRefreshStone(m_UIButton4_1, DEF.gStoneArmor);
		m_TapIcon[0].spriteName = "armor_on_1";
		m_TapIcon[1].spriteName = "armor_off_2";
		m_TapIcon[2].spriteName = "armor_off_3";
		m_TapIcon[3].spriteName = "armor_off_4";
		m_TapIcon[4].spriteName = "armor_off_5";
		m_TapIcon[5].spriteName = "armor_off_wing";
		m_TapIcon[6].spriteName = "armor_off_6";
	}
	public void OnClick_Tap2(){
		m_TempVec.Set(-200f, -23.61f, 0f);
		m_UITapFocus.transform.localPosition = m_TempVec;
		m_UIScroll1.gameObject.SetActive(false);
		m_UIScroll2.gameObject.SetActive(true);
		m_UIScroll3.gameObject.SetActive(false);
		m_UIScroll4.gameObject.SetActive(false);
		m_UIScroll5.gameObject.SetActive(false);
		m_UIScroll6.gameObject.SetActive(false);
		m_UIScroll1_1.gameObject.SetActive(false);
		m_UIScroll2.ResetPosition();
		
		ButtonRefresh(DEF_COSTUME.SORT.HELMET);
		for(int i=0;i<m_UIItem2.Length;++i){
			m_UIItem2[i].MoveEffect();
		}
		
		ButtonRefreshStone(m_UIButton4_2, DEF.gStoneHelmet);
		m_TapIcon[0].spriteName = "armor_off_1";
		m_TapIcon[1].spriteName = "armor_on_2";
		m_TapIcon[2].spriteName = "armor_off_3";
		m_TapIcon[3].spriteName = "armor_off_4";
		m_TapIcon[4].spriteName = "armor_off_5";
		m_TapIcon[5].spriteName = "armor_off_wing";
		m_TapIcon[6].spriteName = "armor_off_6";
	}
	public void OnClick_Tap3(){
		m_TempVec.Set(-100f, -23.61f, 0f);
		m_UITapFocus.transform.localPosition = m_TempVec;
		m_UIScroll1.gameObject.SetActive(false);
		m_UIScroll2.gameObject.SetActive(false);
		m_UIScroll3.gameObject.SetActive(true);
		m_UIScroll4.gameObject.SetActive(false);
		m_UIScroll5.gameObject.SetActive(false);
		m_UIScroll6.gameObject.SetActive(false);
		m_UIScroll1_1.gameObject.SetActive(false);
		m_UIScroll3.ResetPosition();
		
		ButtonRefresh(DEF_COSTUME.SORT.SHIRT);
		for(int i=0;i<m_UIItem3.Length;++i){
			m_UIItem3[i].MoveEffect();
		}
		
		ButtonRefreshStone(m_UIButton4_3, DEF.gStoneShirt);
		m_TapIcon[0].spriteName = "armor_off_1";
		m_TapIcon[1].spriteName = "armor_off_2";
		m_TapIcon[2].spriteName = "armor_on_3";
		m_TapIcon[3].spriteName = "armor_off_4";
		m_TapIcon[4].spriteName = "armor_off_5";
		m_TapIcon[5].spriteName = "armor_off_wing";
		m_TapIcon[6].spriteName = "armor_off_6";
	}
	public void OnClick_Tap4(){
		m_TempVec.Set(0f, -23.61f, 0f);
		m_UITapFocus.transform.localPosition = m_TempVec;
		m_UIScroll1.gameObject.SetActive(false);
		m_UIScroll2.gameObject.SetActive(false);
		m_UIScroll3.gameObject.SetActive(false);
		m_UIScroll4.gameObject.SetActive(true);
		m_UIScroll5.gameObject.SetActive(false);
		m_UIScroll6.gameObject.SetActive(false);
		m_UIScroll1_1.gameObject.SetActive(false);
		m_UIScroll4.ResetPosition();
		
		ButtonRefresh(DEF_COSTUME.SORT.PANTS);
		for(int i=0;i<m_UIItem4.Length;++i){
			m_UIItem4[i].MoveEffect();
		}
		
		ButtonRefreshStone(m_UIButton4_4, DEF.gStonePants);
		m_TapIcon[0].spriteName = "armor_off_1";
		m_TapIcon[1].spriteName = "armor_off_2";
		m_TapIcon[2].spriteName = "armor_off_3";
		m_TapIcon[3].spriteName = "armor_on_4";
		m_TapIcon[4].spriteName = "armor_off_5";
		m_TapIcon[5].spriteName = "armor_off_wing";
		m_TapIcon[6].spriteName = "armor_off_6";
	}
	public void OnClick_Tap5(){
		m_TempVec.Set(100f, -23.61f, 0f);
		m_UITapFocus.transform.localPosition = m_TempVec;
		m_UIScroll1.gameObject.SetActive(false);
		m_UIScroll2.gameObject.SetActive(false);
		m_UIScroll3.gameObject.SetActive(false);
		m_UIScroll4.gameObject.SetActive(false);
		m_UIScroll5.gameObject.SetActive(true);
		m_UIScroll6.gameObject.SetActive(false);
		m_UIScroll1_1.gameObject.SetActive(false);
		m_UIScroll5.ResetPosition();
		
		ButtonRefresh(DEF_COSTUME.SORT.SOCK);
		for(int i=0;i<m_UIItem5.Length;++i){
			m_UIItem5[i].MoveEffect();
		}
		
		ButtonRefreshStone(m_UIButton4_5, DEF.gStoneSock);
		m_TapIcon[0].spriteName = "armor_off_1";
		m_TapIcon[1].spriteName = "armor_off_2";
		m_TapIcon[2].spriteName = "armor_off_3";
		m_TapIcon[3].spriteName = "armor_off_4";
		m_TapIcon[4].spriteName = "armor_on_5";
		m_TapIcon[5].spriteName = "armor_off_wing";
		m_TapIcon[6].spriteName = "armor_off_6";
	}
	/// <summary>
	/// Below manager level 1 the alert opens and nothing about the current tab changes, including
	/// the focus marker and the visible scroll view.
	/// </summary>
	public void OnClick_Tap6(){
		if(DEF.gManagerLevel == 0){
			m_POP.Open("alert_need_manager");
			return;
		}
		
		m_TempVec.Set(200f, -23.61f, 0f);
		m_UITapFocus.transform.localPosition = m_TempVec;
		m_UIScroll1.gameObject.SetActive(false);
		m_UIScroll2.gameObject.SetActive(false);
		m_UIScroll3.gameObject.SetActive(false);
		m_UIScroll4.gameObject.SetActive(false);
		m_UIScroll5.gameObject.SetActive(false);
		m_UIScroll6.gameObject.SetActive(true);
		m_UIScroll1_1.gameObject.SetActive(false);
		m_UIScroll6.ResetPosition();
		
		// Wing rows get Refresh, the same call ButtonRefresh makes for the WING sort, and no
		// MoveEffect is run for them.
		for(int i=0;i<m_UIItem6.Length;++i){
			m_UIItem6[i].Refresh();
		}
		
		ButtonRefreshStone(m_UIButton4_6, DEF.gStoneWing);
		m_TapIcon[0].spriteName = "armor_off_1";
		m_TapIcon[1].spriteName = "armor_off_2";
		m_TapIcon[2].spriteName = "armor_off_3";
		m_TapIcon[3].spriteName = "armor_off_4";
		m_TapIcon[4].spriteName = "armor_off_5";
		m_TapIcon[5].spriteName = "armor_on_wing";
		m_TapIcon[6].spriteName = "armor_off_6";
	}
	/// <summary>
	/// Manager tab. Like OnClick_Tap6 it needs manager level 1 or higher, and it runs no per-row
	/// MoveEffect.
	/// </summary>
	public void OnClick_Tap1_1(){
		if(DEF.gManagerLevel == 0){
			m_POP.Open("alert_need_manager");
			return;
		}
		
		m_TempVec.Set(300f, -23.61f, 0f);
		m_UITapFocus.transform.localPosition = m_TempVec;
		m_UIScroll1.gameObject.SetActive(false);
		m_UIScroll2.gameObject.SetActive(false);
		m_UIScroll3.gameObject.SetActive(false);
		m_UIScroll4.gameObject.SetActive(false);
		m_UIScroll5.gameObject.SetActive(false);
		m_UIScroll6.gameObject.SetActive(false);
		m_UIScroll1_1.gameObject.SetActive(true);
		m_UIScroll1_1.ResetPosition();
		
		ButtonRefresh(DEF_COSTUME.SORT.MANAGER);
		
		ButtonRefreshStone(m_UIButton4_1_1, DEF.gStoneManager);
		m_TapIcon[0].spriteName = "armor_off_1";
		m_TapIcon[1].spriteName = "armor_off_2";
		m_TapIcon[2].spriteName = "armor_off_3";
		m_TapIcon[3].spriteName = "armor_off_4";
		m_TapIcon[4].spriteName = "armor_off_5";
		m_TapIcon[5].spriteName = "armor_off_wing";
		m_TapIcon[6].spriteName = "armor_on_6";
	}

	/// <summary>
	/// Calls Load on the armor, helmet and manager rows, then asks the field page to refresh what
	/// armor it gets. Shirt, pants, sock and wing rows are not loaded here.
	/// </summary>
	public void ScrollLoad(){
		for(int i=0;i<m_UIItem1.Length;++i){
			m_UIItem1[i].Load();
		}
		for(int i=0;i<m_UIItem2.Length;++i){
			m_UIItem2[i].Load();
		}
		for(int i=0;i<m_UIItem1_1.Length;++i){
			m_UIItem1_1[i].Load();
		}
		
		m_PageField.RefreshGetArmor();
	}
	/// <summary>
	/// Dispatches to one row list by sort. ARMOR goes through ButtonRefreshArmor, WING calls
	/// Refresh instead of ButtonRefresh, and the final else handles MANAGER as well as any sort
	/// value not matched above.
	/// </summary>
	public void ButtonRefresh(DEF_COSTUME.SORT nSort){
		if(nSort == DEF_COSTUME.SORT.ARMOR){
			ButtonRefreshArmor();
		}
		else if(nSort == DEF_COSTUME.SORT.HELMET){
			for(int i=0;i<m_UIItem2.Length;++i){
				m_UIItem2[i].ButtonRefresh();
			}
		}
		else if(nSort == DEF_COSTUME.SORT.SHIRT){
			for(int i=0;i<m_UIItem3.Length;++i){
				m_UIItem3[i].ButtonRefresh();
			}
		}
		else if(nSort == DEF_COSTUME.SORT.PANTS){
			for(int i=0;i<m_UIItem4.Length;++i){
				m_UIItem4[i].ButtonRefresh();
			}
		}
		else if(nSort == DEF_COSTUME.SORT.SOCK){
			for(int i=0;i<m_UIItem5.Length;++i){
				m_UIItem5[i].ButtonRefresh();
			}
		}
		else if(nSort == DEF_COSTUME.SORT.WING){
			for(int i=0;i<m_UIItem6.Length;++i){
				m_UIItem6[i].Refresh();
			}
		}
		else{
			for(int i=0;i<m_UIItem1_1.Length;++i){
				m_UIItem1_1[i].ButtonRefresh();
			}
		}
	}
	/// <summary>
	/// Refreshes both the content and the buttons of each manager row, in that order.
	/// </summary>
	public void RefreshManager(){
		for(int i=0;i<m_UIItem1_1.Length;++i){
			m_UIItem1_1[i].Refresh();
			m_UIItem1_1[i].ButtonRefresh();
		}
	}

	/// <summary>
	/// Setting the focused armor to -1 clears the armor choice. The armor buttons are then redrawn
	/// and the field page re-applies the costume, so the change is visible right away.
	/// </summary>
	public void OnClick_SetBasicArmor(){
		DEF.gFocusArmor = -1;
		ButtonRefreshArmor();
        m_PageField.ChangeCostume();
	}
	public void ButtonRefreshArmor(){
		for(int i=0;i<m_UIItem1.Length;++i){
			m_UIItem1[i].ButtonRefresh();
		}
	}
	//ARMOR
	public void OnClick_BuyStoneArmor(){
		// The confirm popup opens only while the stored armor stone value is negative, so a value
		// of 0 or more does nothing here. Armor and helmet show the CASH icon; shirt, pants, sock,
		// wing and manager show SOUL.
		int nCash = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.ARMOR);

		if(DEF.gStoneArmor<0){
			m_POPConfirm.Open(nCash, pop_confirm.ICON.CASH);
			m_WaitConfirm = 1;//armor
		}
	}
	//HELMET
	public void OnClick_BuyStoneHelmet(){
		int nCash = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.HELMET);

		if(DEF.gStoneHelmet<0){
			m_POPConfirm.Open(nCash, pop_confirm.ICON.CASH);
			m_WaitConfirm = 2;//helmet
		}
	}
	//SHIRT
	public void OnClick_BuyStoneShirt(){
		int nCash = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.SHIRT);

		if(DEF.gStoneShirt<0){
			m_POPConfirm.Open(nCash, pop_confirm.ICON.SOUL);
			m_WaitConfirm = 3;//shirt
		}
	}
	//PANTS
	public void OnClick_BuyStonePants(){
		int nCash = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.PANTS);

		if(DEF.gStonePants<0){
			m_POPConfirm.Open(nCash, pop_confirm.ICON.SOUL);
			m_WaitConfirm = 4;//pants
		}
	}
	//SOCK
	public void OnClick_BuyStoneSock(){
		int nCash = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.SOCK);

		if(DEF.gStoneSock<0){
			m_POPConfirm.Open(nCash, pop_confirm.ICON.SOUL);
			m_WaitConfirm = 5;//sock
		}
	}
	//WING
	public void OnClick_BuyStoneWing(){
		int nCash = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.WING);

		if(DEF.gStoneWing<0){
			m_POPConfirm.Open(nCash, pop_confirm.ICON.SOUL);
			m_WaitConfirm = 6;//wing
		}
	}
	//MANAGER
	public void OnClick_BuyStoneManager(){
		int nCash = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER);

		// Unlike the other six buy handlers, this one also accepts a stone value of exactly 0.
		if(DEF.gStoneManager<=0){
			m_POPConfirm.Open(nCash, pop_confirm.ICON.SOUL);
			m_WaitConfirm = 11;//manager
		}
	}

	/// <summary>
	/// A stone value above 0 counts as owned: the button dims to alpha 0.2 and its "text" child
	/// replaces the "cash" price. Zero or a negative value shows the price at full alpha. For
	/// example, once Confirm sets a value to 1, the button dims. The button is reactivated first in
	/// both cases.
	/// </summary>
	public void ButtonRefreshStone(UISprite nUIButton, int nStone){
		nUIButton.gameObject.SetActive(true);
		if(nStone > 0){
			nUIButton.alpha = 0.2f;
			nUIButton.transform.Find("text").gameObject.SetActive(true);
			nUIButton.transform.Find("cash").gameObject.SetActive(false);
		}
		else{
			nUIButton.alpha = 1f;
			nUIButton.transform.Find("text").gameObject.SetActive(false);
			nUIButton.transform.Find("cash").gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Only the armor list is indexed, so nIndex must be between 0 and 30 to match the 31 rows that
	/// Init builds.
	/// </summary>
	public void OpenInfo(int nIndex){
		m_UIItem1[nIndex].OnClick_OpenInfo();
	}
	public void Close(){
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Forwards the three values unchanged to the wing confirm popup, which got a reference back to
	/// this page in Init.
	/// </summary>
	public void OnClick_LevelUP_Wing(int nWing, int nKnight, int nSoul){
		m_POPConfirmWing.Open(nWing, nKnight, nSoul);
	}

	/// <summary>
	/// Every Transform.Find result is used directly. A renamed or moved object makes Find return
	/// null, and the chained GetComponent call then throws a NullReferenceException.
	/// </summary>
	public void Init(){
		this.gameObject.SetActive(true);
        m_UIRoot = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("RootUI").GetComponent<RootUI> ();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PopGuard = transform.Find("pop_guard_info").GetComponent<pop_guard_info>();
		m_PopGuard.Init();
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		m_UIScroll1 = transform.Find("Scroll View1").GetComponent<UIScrollView>();
		m_UIScroll2 = transform.Find("Scroll View2").GetComponent<UIScrollView>();
		m_UIScroll3 = transform.Find("Scroll View3").GetComponent<UIScrollView>();
		m_UIScroll4 = transform.Find("Scroll View4").GetComponent<UIScrollView>();
		m_UIScroll5 = transform.Find("Scroll View5").GetComponent<UIScrollView>();
		m_UIScroll6 = transform.Find("Scroll View_wing").GetComponent<UIScrollView>();
		m_UIScroll1_1 = transform.Find("Scroll View1_1").GetComponent<UIScrollView>();

		m_UIGridTap1 = m_UIScroll1.transform.Find("Grid").GetComponent<UIGrid>();
		m_UIGridTap2 = m_UIScroll2.transform.Find("Grid").GetComponent<UIGrid>();
		m_UIGridTap3 = m_UIScroll3.transform.Find("Grid").GetComponent<UIGrid>();
		m_UIGridTap4 = m_UIScroll4.transform.Find("Grid").GetComponent<UIGrid>();
		m_UIGridTap5 = m_UIScroll5.transform.Find("Grid").GetComponent<UIGrid>();
		m_UIGridTap6 = m_UIScroll6.transform.Find("Grid").GetComponent<UIGrid>();
		m_UIGridTap1_1 = m_UIScroll1_1.transform.Find("Grid").GetComponent<UIGrid>();

		m_UIButton4_1 = m_UIScroll1.transform.Find("item").Find("button").GetComponent<UISprite>();
		m_UIButton4_2 = m_UIScroll2.transform.Find("item").Find("button").GetComponent<UISprite>();
		m_UIButton4_3 = m_UIScroll3.transform.Find("item").Find("button").GetComponent<UISprite>();
		m_UIButton4_4 = m_UIScroll4.transform.Find("item").Find("button").GetComponent<UISprite>();
		m_UIButton4_5 = m_UIScroll5.transform.Find("item").Find("button").GetComponent<UISprite>();
		m_UIButton4_6 = m_UIScroll6.transform.Find("item").Find("button").GetComponent<UISprite>();
		m_UIButton4_1_1 = m_UIScroll1_1.transform.Find("item").Find("button").GetComponent<UISprite>();

		m_ItemBoxName[0] = m_UIScroll1.transform.Find("item").Find("name_show").GetComponent<UILabel>();
		m_ItemBoxText[0] = m_UIScroll1.transform.Find("item").Find("text_show").GetComponent<UILabel>();
		m_ItemBoxName[1] = m_UIScroll2.transform.Find("item").Find("name_show").GetComponent<UILabel>();
		m_ItemBoxText[1] = m_UIScroll2.transform.Find("item").Find("text_show").GetComponent<UILabel>();
		m_ItemBoxName[2] = m_UIScroll3.transform.Find("item").Find("name_show").GetComponent<UILabel>();
		m_ItemBoxText[2] = m_UIScroll3.transform.Find("item").Find("text_show").GetComponent<UILabel>();
		m_ItemBoxName[3] = m_UIScroll4.transform.Find("item").Find("name_show").GetComponent<UILabel>();
		m_ItemBoxText[3] = m_UIScroll4.transform.Find("item").Find("text_show").GetComponent<UILabel>();
		m_ItemBoxName[4] = m_UIScroll5.transform.Find("item").Find("name_show").GetComponent<UILabel>();
		m_ItemBoxText[4] = m_UIScroll5.transform.Find("item").Find("text_show").GetComponent<UILabel>();
		m_ItemBoxName[5] = m_UIScroll1_1.transform.Find("item").Find("name_show").GetComponent<UILabel>();
		m_ItemBoxText[5] = m_UIScroll1_1.transform.Find("item").Find("text_show").GetComponent<UILabel>();
		m_ItemBoxName[6] = m_UIScroll6.transform.Find("item").Find("name_show").GetComponent<UILabel>();
		m_ItemBoxText[6] = m_UIScroll6.transform.Find("item").Find("text_show").GetComponent<UILabel>();

		// Assumes both GLOBAL text arrays hold at least 7 entries, in the same slot order as
		// m_ItemBoxName.
		for(int i=0;i<7;++i){
			m_ItemBoxName[i].text = GLOBAL.COSTUME_BOX_NAME[i];
			m_ItemBoxText[i].text = GLOBAL.COSTUME_BOX_TEXT[i];
		}

		// Price labels are written once here from getStoneCash. The buy handlers compute the same
		// price again when they open the confirm popup.
		m_UIButton4_1.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.ARMOR).ToString();
		m_UIButton4_2.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.HELMET).ToString();
		m_UIButton4_3.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.SHIRT).ToString();
		m_UIButton4_4.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.PANTS).ToString();
		m_UIButton4_5.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.SOCK).ToString();
		m_UIButton4_6.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.WING).ToString();
		m_UIButton4_1_1.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER).ToString();

		m_UITapFocus = transform.Find("focus").GetComponent<UISprite>();
		m_TapManagerIcon = transform.Find("tap_hero").Find("icon").GetComponent<UISprite>();
		m_TapManagerIconLock= transform.Find("tap_hero").Find("lock").GetComponent<UISprite>();
		m_TapWingIconLock= transform.Find("tap_6").Find("lock").GetComponent<UISprite>();
		m_TapIcon[0] = transform.Find("tap_1").Find("icon").GetComponent<UISprite>();
		m_TapIcon[1] = transform.Find("tap_2").Find("icon").GetComponent<UISprite>();
		m_TapIcon[2] = transform.Find("tap_3").Find("icon").GetComponent<UISprite>();
		m_TapIcon[3] = transform.Find("tap_4").Find("icon").GetComponent<UISprite>();
		m_TapIcon[4] = transform.Find("tap_5").Find("icon").GetComponent<UISprite>();
		m_TapIcon[5] = transform.Find("tap_6").Find("icon").GetComponent<UISprite>();
		m_TapIcon[6] = transform.Find("tap_hero").Find("icon").GetComponent<UISprite>();

		m_POPConfirm = transform.Find("pop_confirm").GetComponent<pop_confirm>();
		m_POPConfirmManager = transform.Find("pop_confirm_manager_weapon").GetComponent<pop_confirm_manager_weapon>();

		// Each list is built by cloning the grid's "item" template: 31 rows for each of armor,
		// helmet, shirt, pants and sock, 29 for wings and 17 for the manager. Each clone is
		// reparented under the template's parent with its scale reset to 1 and receives its index
		// i in Init. The template itself is then hidden.
		m_UIItem1 = new scroll_item_armor[31];
		scroll_item_armor UIItem1 = m_UIGridTap1.transform.Find("item").GetComponent<scroll_item_armor>();
		for(int i=0;i<m_UIItem1.Length;++i)
		{
			m_UIItem1[i] = Instantiate(UIItem1, UIItem1.transform.position, Quaternion.identity) as scroll_item_armor;
			m_UIItem1[i].transform.parent = UIItem1.transform.parent;
			m_UIItem1[i].transform.localScale = new Vector3(1f,1f,1f);
			m_UIItem1[i].gameObject.SetActive(true);
			m_UIItem1[i].Init(DEF_COSTUME.SORT.ARMOR, i);
		}
		UIItem1.gameObject.SetActive(false);
		
		m_UIItem2 = new scroll_item_armor[31];
		scroll_item_armor UIItem2 = m_UIGridTap2.transform.Find("item").GetComponent<scroll_item_armor>();
		for(int i=0;i<m_UIItem2.Length;++i){
			m_UIItem2[i] = Instantiate(UIItem2, UIItem2.transform.position, Quaternion.identity) as scroll_item_armor;
			m_UIItem2[i].transform.parent = UIItem2.transform.parent;
			m_UIItem2[i].transform.localScale = new Vector3(1f,1f,1f);
			m_UIItem2[i].gameObject.SetActive(true);
			m_UIItem2[i].Init(DEF_COSTUME.SORT.HELMET, i);
		}
		UIItem2.gameObject.SetActive(false);
		
		m_UIItem3 = new scroll_item_armor_else[31];
		scroll_item_armor_else UIItem3 = m_UIGridTap3.transform.Find("item").GetComponent<scroll_item_armor_else>();
		for(int i=0;i<m_UIItem3.Length;++i){
			m_UIItem3[i] = Instantiate(UIItem3, UIItem3.transform.position, Quaternion.identity) as scroll_item_armor_else;
			m_UIItem3[i].transform.parent = UIItem3.transform.parent;
			m_UIItem3[i].transform.localScale = new Vector3(1f,1f,1f);
			m_UIItem3[i].gameObject.SetActive(true);
			m_UIItem3[i].Init(DEF_COSTUME.SORT.SHIRT, i);
		}
		UIItem3.gameObject.SetActive(false);

		m_UIItem4 = new scroll_item_armor_else[31];
		// The UIItem3 variable is reused to hold the pants template here and the sock template
		// below.
		UIItem3 = m_UIGridTap4.transform.Find("item").GetComponent<scroll_item_armor_else>();
		for(int i=0;i<m_UIItem4.Length;++i){
			m_UIItem4[i] = Instantiate(UIItem3, UIItem3.transform.position, Quaternion.identity) as scroll_item_armor_else;
			m_UIItem4[i].transform.parent = UIItem3.transform.parent;
			m_UIItem4[i].transform.localScale = new Vector3(1f,1f,1f);
			m_UIItem4[i].gameObject.SetActive(true);
			m_UIItem4[i].Init(DEF_COSTUME.SORT.PANTS, i);
		}
		UIItem3.gameObject.SetActive(false);

		m_UIItem5 = new scroll_item_armor_else[31];
		UIItem3 = m_UIGridTap5.transform.Find("item").GetComponent<scroll_item_armor_else>();
		for(int i=0;i<m_UIItem5.Length;++i){
			m_UIItem5[i] = Instantiate(UIItem3, UIItem3.transform.position, Quaternion.identity) as scroll_item_armor_else;
			m_UIItem5[i].transform.parent = UIItem3.transform.parent;
			m_UIItem5[i].transform.localScale = new Vector3(1f,1f,1f);
			m_UIItem5[i].gameObject.SetActive(true);
			m_UIItem5[i].Init(DEF_COSTUME.SORT.SOCK, i);
		}
		UIItem3.gameObject.SetActive(false);

		m_UIItem6 = new scroll_item_wing[29];
		scroll_item_wing UIItem6 = m_UIGridTap6.transform.Find("item").GetComponent<scroll_item_wing>();
		for(int i=0;i<m_UIItem6.Length;++i){
			m_UIItem6[i] = Instantiate(UIItem6, UIItem6.transform.position, Quaternion.identity) as scroll_item_wing;
			m_UIItem6[i].transform.parent = UIItem6.transform.parent;
			m_UIItem6[i].transform.localScale = new Vector3(1f,1f,1f);
			m_UIItem6[i].gameObject.SetActive(true);
			m_UIItem6[i].Init(i);
		}
		UIItem6.gameObject.SetActive(false);

		m_UIItem1_1 = new scroll_item_armor_manager[17];
		scroll_item_armor_manager UIItem1_1 = m_UIGridTap1_1.transform.Find("item").GetComponent<scroll_item_armor_manager>();
		for(int i=0;i<m_UIItem1_1.Length;++i){
			m_UIItem1_1[i] = Instantiate(UIItem1_1, UIItem1_1.transform.position, Quaternion.identity) as scroll_item_armor_manager;
			m_UIItem1_1[i].transform.parent = UIItem1_1.transform.parent;
			m_UIItem1_1[i].transform.localScale = new Vector3(1f,1f,1f);
			m_UIItem1_1[i].gameObject.SetActive(true);
			m_UIItem1_1[i].Init(i);
		}
		UIItem1_1.gameObject.SetActive(false);

		// The page stays active but sits at local (10000, 10000), out of view, while every scroll
		// view is reset and every grid repositioned over the new clones.
		this.gameObject.SetActive(true);
		m_TempVec.Set(10000f, 10000f, 0f);
		this.transform.localPosition = m_TempVec;

		m_UIScroll1.ResetPosition();
		m_UIScroll2.ResetPosition();
		m_UIScroll3.ResetPosition();
		m_UIScroll4.ResetPosition();
		m_UIScroll5.ResetPosition();
		m_UIScroll6.ResetPosition();
		m_UIScroll1_1.ResetPosition();
		m_UIGridTap1.Reposition();
		m_UIGridTap2.Reposition();
		m_UIGridTap3.Reposition();
		m_UIGridTap4.Reposition();
		m_UIGridTap5.Reposition();
		m_UIGridTap6.Reposition();
		m_UIGridTap1_1.Reposition();

		// The wing popup is resolved after the lists are built and receives this page through
		// Init, which is how it can call back into the page.
		m_POPConfirmWing = transform.Find("pop_confirm_wing_up").GetComponent<pop_confirm_wing_up>();
		m_POPConfirmWing.Init(this);
		m_TextConfirmTip = transform.Find("tip_no_bag").GetComponent<motion_pop>();

		// Finishes on the armor tab, so the focus marker, the visible scroll view and the icons
		// start in a consistent state.
		OnClick_Tap1();
	}
	/// <summary>
	/// Reactivates the page and only the first three grids, then loads the row data through
	/// ScrollLoad.
	/// </summary>
	public void Load(){
		this.gameObject.SetActive(true);
		m_UIGridTap1.gameObject.SetActive(true);
		m_UIGridTap2.gameObject.SetActive(true);
		m_UIGridTap3.gameObject.SetActive(true);
		ScrollLoad();
	}

	/// <summary>
	/// Hides the page and parks it at local (2000, -73).
	/// </summary>
	public void LoadEnd(){
		this.gameObject.SetActive(false);
		m_TempVec.Set(2000f, -73f, 0f);
		this.transform.localPosition = m_TempVec;

	}

	/// <summary>
	/// Confirm runs first, so a purchase accepted this frame clears m_WaitConfirm before the tip
	/// check below. While any of the three confirm popups is open, the tip plays once if the
	/// visible tab's stone value is below 1 and no purchase is pending. For example, the armor tab
	/// open, gStoneArmor at 0, the wing popup open and m_WaitConfirm at 0 start the tip. When no
	/// popup is open, the tip is hidden.
	/// </summary>
	void Update(){
		Confirm();
		if(m_POPConfirm.gameObject.activeSelf || m_POPConfirmManager.gameObject.activeSelf || m_POPConfirmWing.gameObject.activeSelf){
			// Since && binds tighter than ||, each line forms one pair of visible scroll view and
			// stone value below 1, and any single pair is enough.
			if(m_UIScroll1.gameObject.activeSelf && DEF.gStoneArmor < 1 ||
			   m_UIScroll2.gameObject.activeSelf && DEF.gStoneHelmet < 1 ||
			   m_UIScroll3.gameObject.activeSelf && DEF.gStoneShirt < 1 ||
			   m_UIScroll4.gameObject.activeSelf && DEF.gStonePants < 1 ||
			   m_UIScroll5.gameObject.activeSelf && DEF.gStoneSock < 1 ||
			   m_UIScroll6.gameObject.activeSelf && DEF.gStoneWing < 1 ||
				m_UIScroll1_1.gameObject.activeSelf && DEF.gStoneManager < 1){
				// The activeSelf check keeps Play from restarting every frame while the tip is
				// already showing.
				if(!m_TextConfirmTip.gameObject.activeSelf && m_WaitConfirm==0){
					m_TextConfirmTip.Play();
				}
			}
		}
		else{
			if(m_TextConfirmTip.gameObject.activeSelf){
				m_TextConfirmTip.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Polls the confirm popup while a purchase is pending. On OK, UseItem is called, the matching
	/// stone is set to 1, its button is redrawn, the data is saved and the code is cleared. On
	/// cancel only the code is cleared. If neither has happened yet, the code stays and the poll
	/// repeats next frame.
	/// </summary>
	private void Confirm(){
		if(m_WaitConfirm > 0){
			if(m_POPConfirm.IsOK()){
				m_POPConfirm.UseItem();
				if(m_WaitConfirm == 1){
					DEF.gStoneArmor = 1;
					ButtonRefreshStone(m_UIButton4_1, DEF.gStoneArmor);
				}
				else if(m_WaitConfirm == 2){
					DEF.gStoneHelmet = 1;
					ButtonRefreshStone(m_UIButton4_2, DEF.gStoneHelmet);
				}
				else if(m_WaitConfirm == 3){
					DEF.gStoneShirt = 1;
					ButtonRefreshStone(m_UIButton4_3, DEF.gStoneShirt);
				}
				else if(m_WaitConfirm == 4){
					DEF.gStonePants = 1;
					ButtonRefreshStone(m_UIButton4_4, DEF.gStonePants);
				}
				else if(m_WaitConfirm == 5){
					DEF.gStoneSock = 1;
					ButtonRefreshStone(m_UIButton4_5, DEF.gStoneSock);
				}
				else if(m_WaitConfirm == 6){
					DEF.gStoneWing = 1;
					ButtonRefreshStone(m_UIButton4_6, DEF.gStoneWing);
				}
				else if(m_WaitConfirm == 11){
					DEF.gStoneManager = 1;
					ButtonRefreshStone(m_UIButton4_1_1, DEF.gStoneManager);
				}
				// The save comes after the stone is set, so the purchased state is part of what
				// gets saved. Clearing m_WaitConfirm afterwards stops a second UseItem on the next
				// frame.
				DEF.SAVE();
				m_WaitConfirm = 0;
			}
			else if(m_POPConfirm.IsCancel()){
				m_WaitConfirm = 0;
			}
		}
	}
}
