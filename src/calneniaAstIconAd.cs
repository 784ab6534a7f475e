using UnityEngine;

public class calneniaAstIconAd : MonoBehaviour
{
	private AndroidJavaObject	plugin;
	private AndroidJavaClass	unityPlayer;
	private AndroidJavaObject	activity;
	public bool					isTop = false;


	void Start ()
	{
		#if (UNITY_IPHONE || UNITY_ANDROID)&&!UNITY_EDITOR

		if(iPhoneSettings.model.Contains("iPad"))
		{
			EasyWebview.AddBundleWebRect("myhtml","astPad","html",0,874,768,150,"Banner0");
		}else
		{
			EasyWebview.AddBundleWebRect("myhtml","astPhone","html",0,Screen.height/2-76,320,75,"Banner0");
		}
		#endif
		#if UNITY_ANDROID && !UNITY_EDITOR
		plugin		= new AndroidJavaObject("com.calnenia.webviewplugin.WebViewController");
		unityPlayer	= new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity	= unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
		plugin.Call("initWebView", activity, "file:///android_asset/astAndroid.html",this.isTop);
		#endif
	}

	void Update ()
	{
	}

	void OnDisable ()
	{
		#if UNITY_ANDROID && !UNITY_EDITOR
		plugin.Call("stopWebView",activity);
		#endif
	}
}
