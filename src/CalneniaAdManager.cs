using UnityEngine;
using System.Collections;

public class CalneniaAdManager : MonoBehaviour {

	public bool			hideFlag = false;
	public bool			iconOn = false;
	public bool			fullScreenOn = false;
    
    public GameObject	iPhoneIconAd;
    public GameObject	iPhoneEnIconAd;
    public GameObject	AndroidIconAd;
    public GameObject	AndroidEnIconAd;
	public GameObject	hideUI;
    public  GameObject  adfuriObj;
    public AdfurikunUtility adfuri;

	// Use this for initialization
    void Start()
    {
		#if (UNITY_IPHONE || UNITY_ANDROID)&&!UNITY_EDITOR


        adfuriObj = GameObject.Find("AdfurikunUtility");

          adfuri = adfuriObj.GetComponent<AdfurikunUtility>();


        if( iconOn )
        {
			if( "Japanese" != Application.systemLanguage.ToString() )
            {
				#if UNITY_IPHONE
                iPhoneEnIconAd.SetActive(true);
				#else
                AndroidEnIconAd.SetActive(true);
				#endif
			}else
			{
				#if UNITY_IPHONE
                iPhoneIconAd.SetActive(true);
				#else
                AndroidIconAd.SetActive(true);
				#endif
            }
        }
		if(hideFlag)
		{
			Hide();
		}else
		{
			StartCoroutine("Show");
		}
		if(fullScreenOn)
		{
			int		adfuriWait	= PlayerPrefs.GetInt("calneniaFullScreenAd",0);
			if(adfuriWait > 1)
			{
				Debug.LogWarning("fullScreenAd");
				if(hideUI != null)
                {
                    hideUI.SetActive(false);
                }
                adfuri.showIntersAd(gameObject,0);
                PlayerPrefs.SetInt("calneniaFullScreenAd",0);
            }else
            {
				PlayerPrefs.SetInt("calneniaFullScreenAd",adfuriWait+1);
            }
		}
		#endif
    }
	
    void Update()
    {
		#if (UNITY_IPHONE || UNITY_ANDROID)&&!UNITY_EDITOR
        if(Input.GetKeyDown(KeyCode.Home) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu))
        {
			if(hideUI != null)
            {
                hideUI.SetActive(false);
            }
            adfuri.showIntersAd(gameObject,1);
		}
		#endif
	}

    public IEnumerator Show()
    {
        yield return new WaitForSeconds(0.1f);
		#if (UNITY_IPHONE || UNITY_ANDROID)&&!UNITY_EDITOR
        adfuri.showBannerAd(0);
		#endif
	}

    public void Hide()
    {        
		#if (UNITY_IPHONE || UNITY_ANDROID)&&!UNITY_EDITOR
		adfuri.hideBannerAd(0);
		#endif
	}

	public void AdfurikunIntersAdClose()
	{
		if(hideUI != null)
		{
			hideUI.SetActive(true);
		}
	}

    public void AdfurikunIntersAdCustomClose()
    {
        Application.Quit();
    }

}
