/*
 * Wraps the Unity Android activity so C# can call its Java methods by name with one string
 * argument, and exposes string-taking methods that receive values from the Java side. GetInstance
 * builds the component once and runs Init, which captures the activity; CallJavaFunc then uses
 * that handle.
 */
using UnityEngine;
using System;

public class MyAndroidPlugin : MonoBehaviour 
{
	private AndroidJavaObject curActivity;  //curActivity 초기 변수 선언

	private static MyAndroidPlugin _instance = null;

	public IntPtr cls_Activity;  //Acitivity class handle
	public IntPtr fid_Activity;  
	public IntPtr obj_Activity;
	public IntPtr cls_helloWorldJava;
	public IntPtr helloWorldJava_constructor;
	
	public static MyAndroidPlugin GetInstance()
	{
		if(_instance == null)
		{
			_instance = new GameObject("MyAndroidPlugin").AddComponent<MyAndroidPlugin>();
			// Init must run before any CallJavaFunc, and it is reached only here, on first
			// creation.
			_instance.Init();
		}
		
		return _instance;
	}
	
	//유니티의 currentActivity(메인 Activity)의 handle을 구해서 curActivity 변수에 대입
	void Init()
	{
		//Stage 값 가져오기
		if(Application.platform == RuntimePlatform.Android)  //안드로이드 마켓 기기라면 
		{ 
			//Stage의 currentActivity(메인 Activity) 핸들 구해 B curActivity 에 대입
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
   			// Off Android curActivity stays null, but CallJavaFunc checks the platform first, so
   			// the null log appears only on Android.
   			curActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");   
		}
	}
	
	public void CallJavaFunc(string nStrFuncName, string nStrArg)
	{
		if(Application.platform == RuntimePlatform.Android) 
		{
			if(curActivity == null)
			{
				Debug.Log("################### Android Manager NULL!!!! ###################");
			}
			else
			{
				Debug.Log("################### AndroidManager Call Activitiy : ###################" + curActivity.ToString());					
				curActivity.Call(nStrFuncName, nStrArg); 
			}
		}
	}
	
	void SetJavaLog(string strJavaLog)
	{
		Debug.Log("Call Unity From Android Library");
	}
	
	void GetAndroidVersion(string nVersion)
	{
		DEF.DEBUG (" ############ CALL FROM ANDROID ############ " + nVersion);
		// Stores the version string as received, without parsing it.
		DEF_DEVICE.gANDROID_VERSION = nVersion;
	}
	
	
	
	// Unity가 Plugin여부 확인
	public void ResultFromAndroid(string nMessage)
	{
		Debug.Log("Unity Answer : " + nMessage);
	}
}
