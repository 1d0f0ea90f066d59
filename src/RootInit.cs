using UnityEngine;

// The main scene's start (the save is already loaded by Story.Init in the splash): makes the parts that run on their own, calls the Init of each
// screen that nothing else calls, and passes the phone's back key on to DEF.gBACKKEY (one no screen took opens the quit dialog).
public class RootInit : MonoBehaviour
{
	public static string	LANGUAGE = "English";
	public static string	MARKET = "GOOGLE";
	public static string	MARKET_APPLE_VER = "";
	public static string	MARKET_APPLE_VER_NAME = "";
	public static int		PET_FAST_UP = 0;
	public static bool		m_Cheat = false;
	public static bool		gLoadBlock = false;
	public static int		gSuperclayBanner = 0;

	pop_game_over			m_POPGameOver;

	void Awake()
	{
		LANGUAGE = DEF.GetLanguage();

		Transform tRoot = GameObject.Find("UI Root").transform;
		Transform tGame = tRoot.Find("screen_game");
		tRoot.Find("Camera").Find("MyCheckTimeCheat").GetComponent<MyCheckTimeCheat>();
		GameObject.Find("MyGameCenter").GetComponent<MyGameCenter>();
		MyIAP.GetInstance();
		// A push notification launches the activity with its gift as the intent's extra; screen_intro.Awake reads it.
		if(Application.platform == RuntimePlatform.Android)
			DEF.gGift = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call<AndroidJavaObject>("getIntent").Call<string>("getStringExtra", "gift") ?? string.Empty;

		screen_intro tIntro = tRoot.Find("Camera").Find("screen_intro").GetComponent<screen_intro>();
		page_field tField = tGame.Find("page_field").GetComponent<page_field>();
		tField.gameObject.SetActive(true);
		tField.Init();
		tGame.Find("page_hero").GetComponent<page_hero>().Init();
		tGame.Find("page_pet").GetComponent<page_pet>().Init();
		tGame.Find("page_upgrade").GetComponent<page_upgrade>().Init();
		tGame.Find("page_village").GetComponent<page_village>().Init();
		tGame.Find("page_accesory").GetComponent<page_accesory>().Init();
		tGame.Find("page_shop").GetComponent<page_shop>().Init();
		tGame.Find("page_guard").GetComponent<page_guard>().Init();
		tGame.Find("pop_jewel").GetComponent<pop_jewel>().Init();
		tGame.Find("pop_skill").GetComponent<pop_skill>().Init();
		tGame.Find("pop_event").GetComponent<pop_event>().Init();
		// The loading step: the pages Init parked off screen fill their lists, then hide.
		tGame.Find("page_guard").GetComponent<page_guard>().Load();
		tGame.Find("page_guard").GetComponent<page_guard>().LoadEnd();
		tGame.Find("page_upgrade").GetComponent<page_upgrade>().Load();
		tGame.Find("page_upgrade").GetComponent<page_upgrade>().LoadEnd();
		tGame.Find("pop_skill").GetComponent<pop_skill>().Load();
		tGame.Find("pop_skill").GetComponent<pop_skill>().LoadEnd();
		tIntro.Init();
		m_POPGameOver = tRoot.Find("Camera").Find("pop_game_over").GetComponent<pop_game_over>();
	}

	void Update()
	{
		DEF.gBACKKEY = Input.GetKeyDown(KeyCode.Escape);
	}

	// A back key that no open screen took asks whether to quit.
	void LateUpdate()
	{
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			m_POPGameOver.Open();
		}
	}
}
