using UnityEngine;
#if UNITY_ANDROID
using DirectTapPluginAndroid;
#endif

public class calneniaDirectTapIconAd : MonoBehaviour {

	#if UNITY_ANDROID
	public	string	applicationCode		= "YOUR_UNITY_APPLICATION_CODE";

	bool	testMode 					= true;

	// Use this for initialization
	void Start ()
	{
		#if !UNITY_EDITOR
		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJNI.AttachCurrentThread();
		} 
		new Starter(applicationCode)
			.SetIconSize(100)
			.SetIconPosition("'bottom'")
			.SetFullScreenOrientation(2)
			.Start();
		new Icon().SetIconSize(75).SetIconNumber(4).Show();
		#endif
	}

	void OnDisable ()
	{
		Icon.Dismiss ();
	}
	#endif
}
