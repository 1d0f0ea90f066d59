/*
 * Routes share, email, clipboard, rating, store and page actions to the platform. Android actions
 * call Java methods by name through MyAndroidPlugin.CallJavaFunc, iOS actions call native
 * functions linked into the app, and links open through Application.OpenURL. GetInstance creates
 * the one instance on demand, and the instance holds no other state.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class MyAllPlugin : MonoBehaviour 
{
	private static MyAllPlugin		_instance = null;

	/***************************************************************************
	 * iOS Native Plugin Include
	 ***************************************************************************/
	[DllImport("__Internal") ]
	private static extern void MyiOSshareBox(string strMail);
	
	[DllImport("__Internal") ]
	private static extern void MyiOSMailTo(string strMail);
	
	[DllImport("__Internal") ]
	private static extern void MyiOSOpenAppInStore(int appID);
	
	[DllImport("__Internal") ]
	private static extern void MyiOSOpenFacebook(string pageID);
	//*********************************************************************************************//
	
	public static MyAllPlugin GetInstance()
	{
		if(_instance == null)
		{
			// Creates a new GameObject carrying this component; later calls reuse it while the
			// static reference is non-null.
			_instance = new GameObject("MyAllPlugin").AddComponent<MyAllPlugin>();
		}
		return _instance;
	}

	//*********** 공유하기 *****************
	public void Share()
	{
		MyAndroidPlugin.GetInstance().CallJavaFunc("ShareBox", DEF.ANDROID_ORIGINAL_URL );
	}
	
	//********** 클립보드 복사 ***************
	public void SetClipboard( string nStr)
	{
		MyAndroidPlugin.GetInstance().CallJavaFunc("SetClipboard", nStr);
		MyIgaw.Log_Retention("log_send_email");
	}
	
	//*********** 이메일주소 JAVA 통신 *****************
	public void Email()
	{
		MyAndroidPlugin.GetInstance().CallJavaFunc("SendEmail", DEF.ANDROID_URL );
		MyIgaw.Log_Retention("log_send_email");
	}
	
	//*********** 별점주기 URL 통신 *****************
	//*********** 마켓도 스토어 여부에 따라서 오픈다르게
	public void Rate()
	{
		OpenAppStore();
	}

	//*********** 더많은 게임 통신 *****************
	public void MoreGame()
	{
		Application.OpenURL(DEF.ANDROID_MOREGAME_URL);
	}

	public void OpenAppStore()
	{
		// Only the exact value TSTORE in RootInit.MARKET goes to DEF.TSTORE_URL; any other market
		// opens the Android market details URI built from DEF_DEVICE.gPackage.
		if(RootInit.MARKET.Equals("TSTORE"))
		{
			Application.OpenURL(DEF.TSTORE_URL);
		}
		else
		{
			Application.OpenURL("market://details?id="+DEF_DEVICE.gPackage);
		}
	}
	
	public void Android_OpenAppstore(string nUrl)
	{
		Application.OpenURL(nUrl);
	}	
	
	public void IOS_OpenAppstore(int nID)
	{
		MyiOSOpenAppInStore(nID);
	}
	
	public void GoMelnerenFacebookPage(int nSort)
	{
		// iOS is checked first and ignores the language; elsewhere the Java side gets the Korean
		// page id when RootInit.LANGUAGE is Korean and the global id otherwise.
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			MyiOSOpenFacebook("YOUR_FACEBOOK_PAGE_ID");
		}
		else if(RootInit.LANGUAGE == "Korean")
		{
			MyAndroidPlugin.GetInstance().CallJavaFunc("GoFacebook", "YOUR_FACEBOOK_PAGE_ID");
		}
		else
		{
			MyAndroidPlugin.GetInstance().CallJavaFunc("GoFacebook", "YOUR_FACEBOOK_PAGE_ID_GLOBAL");			
		}
	}
}
