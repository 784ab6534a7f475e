using UnityEngine;

public class CalneniaWebView : MonoBehaviour {
	
	private 	CalneniaAdManager	ad;
	public 	string 	urlAppList	= "http://apps.example/inapp/applist.html";
	public 	string 	urlAppListEnglish	= "http://apps.example/inapp/appliste.html";
	public		bool	debugMode = false;
	public		bool	fullScreenAd = false;

	// Use this for initialization
	void Start ()
	{
		ad = GameObject.Find("Ad").GetComponent("CalneniaAdManager") as CalneniaAdManager;
		if(fullScreenAd)
		{
			int		adfuriWait	= PlayerPrefs.GetInt("calneniaFullScreenAd",0);
			if(adfuriWait > 2)
			{
				if( "Japanese" != Application.systemLanguage.ToString() )
            	{
				}else
				{
				}
                PlayerPrefs.SetInt("calneniaFullScreenAd",0);
            }else
            {
				PlayerPrefs.SetInt("calneniaFullScreenAd",adfuriWait+1);
            }
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void ShowAppList()
	{
		#if UNITY_IOS && !UNITY_EDITOR
		Debug.Log("ShowAppLis");

		Caravan.WebView webView = new Caravan.WebView();
        webView.toolbarHidden = false;
        webView.toolbar.stopOrReloadButtonHidden = true;
        webView.toolbar.backButtonHidden = true;
        webView.toolbar.forwardButtonHidden = true;
        webView.toolbar.navLabelHidden = true;
        webView.toolbar.openInSafariButtonHidden = true;

		if( "Japanese" != Application.systemLanguage.ToString() )
		{
			webView.navTitle = Caravan.Locale.LocalizedString( "ユニティアプリ一覧" );
			webView.LoadURL(urlAppListEnglish);
		}else
		{
			webView.navTitle = Caravan.Locale.LocalizedString( "Unityアプリ一覧" );
			webView.LoadURL(urlAppList);
		}
        webView.ShowAnimated();

		#elif UNITY_ANDROID && !UNITY_EDITOR
		Debug.Log("ShowAppList");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=calnenia");
		#endif
	}
	
	public void ShowAdList()
	{
		Debug.Log("ShowAdList");
		if( "Japanese" != Application.systemLanguage.ToString() )
        {
			Application.OpenURL("https://play.google.com/store/apps/developer?id=calnenia");
        }else
        {
        	#if UNITY_IOS && !UNITY_EDITOR
            AppC.Initialize();
            #elif UNITY_ANDROID && !UNITY_EDITOR
			AppC.Initialize();
			#endif
		}
	}

	void OnGUI()
	{
		if(debugMode)
		{
			float	width	= Screen.width;
			float	height	= Screen.height;
			if(GUI.Button(new Rect(0,height / 2,width/3,64),"GAMEFEAT"))
			{
				AppC.PopupAd();
			}
		}
	}
}
