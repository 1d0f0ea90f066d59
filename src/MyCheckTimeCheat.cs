/*
 * Keeps a server-synchronised clock, checks for a server maintenance stop, and holds start-up
 * behind an Android time-change check. Awake registers the static instance, finds its UI children
 * and calls CheckStart. CheckStart asks the Java side to run its check, fetches the server time
 * and posts the server-state form; it runs again on every resume from pause. Update then advances
 * DEF.gServerTime in 100 ms steps and repeats both requests from time to time. Results are
 * reported through the static SERVERSTOP flag and by activating the network, stop or alert labels.
 */
using UnityEngine;
using System.Collections;
using System;

public class MyCheckTimeCheat : MonoBehaviour {

	public static MyCheckTimeCheat instance;

	/// <summary>
	/// True while the Android check is pending; Update fades the loading sprite only after this
	/// turns false.
	/// </summary>
	public static bool DETECT_TIME_CHEAT = true;
	
	private int			m_Timer;
	
	private UISprite	m_UILoading;
	private UILabel		m_UIAlert;
	private UILabel		m_UINetwork;
	private UILabel		m_UIServerStop;
	private UILabel		m_UIServerStopTime;
	private motion_pop	m_POPCheatAlert;
	
	/// <summary>
	/// Millisecond counters advanced in Update; tIngTime triggers the server-state check and
	/// tServerTime the time resync.
	/// </summary>
	private long		tIngTime;
	private long		tServerTime;
	
	/// <summary>
	/// Keeps the POPWait coroutine in its loop; getTime and getTimeBase set it before their request
	/// and clear it after.
	/// </summary>
	private bool		m_Wait = false;
	
	public static MyCheckTimeCheat GetInstance()
	{
		return instance;
	}
	
	public motion_pop	m_POPWait;
	public static bool SERVERSTOP;
	private int		m_Try;
	
	public void OnClick_Retry()
	{
		m_UINetwork.gameObject.SetActive(false);
		getServerTime();
	}
	
	void Awake()
	{
		MyCheckTimeCheat.instance = this;
		
		m_UILoading 		= transform.Find("loading").GetComponent<UISprite>();
		m_UIAlert 			= transform.Find("alert").GetComponent<UILabel>();
		m_UINetwork			= transform.Find("network").GetComponent<UILabel>();
		m_UIServerStop		= transform.Find("stop").GetComponent<UILabel>();
		m_UIServerStopTime	= m_UIServerStop.transform.Find("time").GetComponent<UILabel>();
		m_POPCheatAlert 	= GameObject.Find("UI Root").transform.Find("Camera").Find("pop_cheat_alert").GetComponent<motion_pop>();
		
		
		CheckStart();
	}
	
	/***********************************************************************************
	 * CheckTimeCheat 시작.
	 ***********************************************************************************/
	
	private void CheckStart()
	{
		if (Application.platform == RuntimePlatform.Android) 
		{
			
			DEF.DEBUG("$$$$ TIMECHEAT $$$$$$$$$$$ CheckStart $$$$$$$$$$$");
			
			m_UILoading.gameObject.SetActive(true);
			m_UILoading.alpha = 1.0f;
			m_Timer = 0;
			
			DETECT_TIME_CHEAT = true;
			
			MyAndroidPlugin.GetInstance().CallJavaFunc("CheckTimeChange", null);
		}
		else
		{
			DETECT_TIME_CHEAT = false; // IOS버전에서는 Timecheat PASS
		}
		
		// 서버로부터 타임(ms)값을 가져옴.
		getServerTime();
		
		// 서버 점검 여부 체크
		StartCheckServerState();
	}
	
	/***********************************************************************************
	 * Update
	 ***********************************************************************************/
	private void Update()
	{
		if(m_UILoading.gameObject.activeSelf)
		{
			if(!DETECT_TIME_CHEAT)
			{
				float alpha = 1.0f;
				m_Timer ++;
				// Fades at 0.1 alpha per frame: m_Timer 10 gives 0.0 and the sprite stays shown,
				// while m_Timer 11 gives -0.1 and hides it, so the fade lasts eleven frames.
				alpha = 1.0f - 0.1f * m_Timer;
				m_UILoading.alpha = alpha;
				
				if(alpha < 0.0f)
				{
					m_UILoading.gameObject.SetActive(false);
				}
			}
			
			if(DEF.gBACKKEY)
			{
				DEF.gBACKKEY = false;
			}
		}
		
		DEF.gClientFrame += Time.deltaTime;
		// At most one 100 ms step per frame, and the remainder is kept: at 0.033 s per frame the
		// fourth frame reaches 0.132, adds 100 ms and leaves 0.032.
		if(DEF.gClientFrame > 0.1f)
		{
			// Only a clock that has already been synced is advanced; zero or below means no server
			// value yet.
			if(DEF.gServerTime > 0L)
			{
				DEF.gServerTime += 100L;
			}
			DEF.gClientFrame -= 0.1f;
            tIngTime += 100L;
            tServerTime += 100L;
		}
        // 1860500 ms of accumulated steps, about 31 minutes, between server-state checks.
        if (tIngTime > 1860500L)
        {
            tIngTime = 0L;
            StartCheckServerState();
        }
        // One hour in milliseconds between server time resyncs.
        if (tServerTime > (1000 * 60 * 60))
        {
            tServerTime = 0L;
            getServerTime();
        }
	}
	
	
	private void OnApplicationPause(bool pauseStatus) {
		
		// Pausing saves game and device data; resuming repeats the whole start-up check.
		if (pauseStatus) {
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			DEF.DEBUG("MyCheckTimeCheat Pause");
		}
		else
		{
			CheckStart();
		}
		
	}
	
	IEnumerator POPWait()
	{
		m_POPWait.Play();
		
		// Polls every 0.1 s and closes the popup once m_Wait is false; the loop body runs at least
		// once.
		do
		{
			yield return new WaitForSeconds(0.1f);
		} while (m_Wait);
		
		m_POPWait.OnClick_Close();
		yield return null; 
	}
	
	
	/***********************************************************************************
	 * 서버 타임(ms) 동기화
	 ***********************************************************************************/
	public void getServerTime()
	{
        StartCoroutine(getServerTimeCoroutine());
	}
    
    IEnumerator getServerTimeCoroutine()
    {
        m_POPWait.Play();

        WWWForm form = new WWWForm();
        form.AddField("page", "sc_servertime");

        WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);

        float timer = 0;
        const float timeOut = 5.0f;
        bool failed = false;

        while (!www.isDone)
        {
            // Gives up after 5 s of frame time, and a timed-out request is handled like a failed
            // one.
            if (timer > timeOut) { failed = true; break; }
            timer += Time.deltaTime;
            yield return null;
        }

        if (!failed && string.IsNullOrEmpty(www.error))
        {
            Debug.Log(www.text);
            // A reply under 30 characters is parsed as a millisecond timestamp; longer text is
            // treated as an error page.
            if (www.text.Length < 30)
            {
                DEF.gServerTime = long.Parse(www.text);
                DEF.gClientFrame = 0.0f;
                SERVERSTOP = false;
            }
            else // 서버가 에러난경우
            {
                Debug.Log("Network Not Connect!!");
                m_UINetwork.gameObject.SetActive(true);
                SERVERSTOP = true;
            }
        } else {
            //서버가 에러난경우
            WWW ReWww = new WWW("http://www.google.com");
            // 구글이 통할우 -> 서버 에러 , 구글이 통하지않음 -> 네트워크 문제
			timer = 0;
			// Reuses timer and failed for a probe of a second host with the same 5 s limit, which
			// separates no network from a server-only failure; both outcomes show the network
			// label and set SERVERSTOP.
			failed = false;
			while (!ReWww.isDone) {
				if (timer > timeOut) {
					failed = true;
					break;
				}
				timer += Time.deltaTime;
				yield return null;
			}
			if (failed || !string.IsNullOrEmpty(ReWww.error)) {
                Debug.Log("Network Not Connect!!");
                m_UINetwork.gameObject.SetActive(true);
                SERVERSTOP = true;
            }else{
                Debug.Log("[CHECK] CashKnight ServerError But Network OK!!");
                DEF.gClientFrame = 0.0f;
                m_UINetwork.gameObject.SetActive(true);
                SERVERSTOP = true;
            }
        }
		
		m_POPWait.OnClick_Close();
        yield return null;
    }
	
	private	void CheckTimeCheat(string nVersion)
	{
		Debug.Log("[ UNITY ] ##### CheckTimeCheat #####");
		// Acts only while the cheat alert is hidden. CHEAT shows the alert and leaves
		// DETECT_TIME_CHEAT true, which keeps the loading sprite up; any other value clears the
		// flag.
		if(!m_UIAlert.gameObject.activeSelf)
		{
			if (nVersion.Equals("CHEAT")) 
			{
				m_UIAlert.gameObject.SetActive(true);
				Debug.Log("[ UNITY ] ##### Result[CHEAT] DETECT #####");
			}
			else
			{
				DETECT_TIME_CHEAT = false;
			}
		}
	}
	
	private void StartCheckServerState()
	{
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_admin_checkstop_ver2");
		form.AddField("package", DEF_DEVICE.gPackage);
		form.AddField("id", DEF.gRankingID);
		form.AddField("versioncode", DEF_DEVICE.gVERSION_CODE);
		form.AddField("dungeon", DEF.gDungeon1LV.ToString());
		form.AddField("ruby", DEF.Ruby.ToString());
		form.AddField("soul", DEF.Soul.ToString());
		form.AddField("cash", DEF.Cash.ToString());
		form.AddField("beststage", DEF.gNewBestStage.ToString ());
		form.AddField("bestsword",  DEF.gBestSword.ToString ());
		form.AddField("market", RootInit.MARKET);
		form.AddField("language", RootInit.LANGUAGE);
		
		WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
		StartCoroutine(CheckServerState(www));
	}

    IEnumerator CheckServerState(WWW www)
    {

        yield return www;
        // The stop prefix is checked before the error; the rest of the reply is shown as the stop
        // time, so stop$12:00 displays 12:00.
        if (www.text.StartsWith("stop$"))
        {
            Debug.Log("######################## SERVER STOP !!");
            m_UIServerStop.gameObject.SetActive(true);
            m_UIServerStopTime.text = www.text.Remove(0, 5);
            SERVERSTOP = true;
        }
        else if (www.error != null)
        {
            // Only unresolved-host errors change state; other errors leave SERVERSTOP as it was.
            if (www.error.StartsWith("Could not resolve host"))
            {
                Debug.Log("Network Not Connect!! " + www.error);
                m_UINetwork.gameObject.SetActive(true);
                SERVERSTOP = true;
            }
        }
        else
        {
            SERVERSTOP = false;
        }
        yield return null;
    }	
		
		public long getTimeBase()
		{
			m_Wait = true;
			StartCoroutine(POPWait());
			
			WWWForm form = new WWWForm();
			form.AddField("page", "sc_servertime_daybase");
			WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
			// Spins until the request completes; POPWait ends once m_Wait is cleared below.
			do
			{
				
			} while (!www.isDone);			
			
			m_Wait = false;
			
			if(www.error == null) //문제가 없는 경우
			{
				// Returns the parsed value only for a short reply with no error; any other case
				// falls through to -1, with SERVERSTOP set and the network label shown.
				if(www.text.Length < 30) //정상적인 수치인 경우, Error인 경우 동기화 취소
				{
					SERVERSTOP = false;
					return long.Parse(www.text);
				}
			}
			SERVERSTOP = true;
			m_UINetwork.gameObject.SetActive(true);
			return -1L;
		}
		
		public long getTime()
		{
			m_Wait = true;
			StartCoroutine(POPWait());
			
			WWWForm form = new WWWForm();
			form.AddField("page", "sc_servertime");
			WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
			do
			{
				
			} while (!www.isDone);			
			
			m_Wait = false;
			
			if(www.error == null) //문제가 없는 경우
			{
                // Unlike getTimeBase, a parse failure here is caught and falls through to the -1
                // return; a good value also syncs DEF.gServerTime and restarts gClientFrame.
                try{
				if(www.text.Length < 30) //정상적인 수치인 경우, Error인 경우 동기화 취소
				{
                    
					DEF.gServerTime = long.Parse(www.text);
					DEF.gClientFrame = 0.0f;
					SERVERSTOP = false;
					return DEF.gServerTime;
				}
                }catch(Exception){}
			}
			SERVERSTOP = true;
			m_UINetwork.gameObject.SetActive(true);
			return -1L;
		}
}
