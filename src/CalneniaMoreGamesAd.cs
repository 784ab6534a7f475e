/*
 * MoreGames calls GFUnityPulugin.start with gameFeatTag only when the system language is Japanese;
 * for any other language it does nothing.
 */
using UnityEngine;

public class CalneniaMoreGamesAd : MonoBehaviour {

	public	string	gameFeatTag;
	public	string	CHARTBOOST_APP_ID;
	public	string	CHARTBOOST_APP_SIGNATURE;
	// Use this for initialization
	void Start () {
	
	}

	public void MoreGames()
	{
		if( "Japanese" != Application.systemLanguage.ToString() )
        {
        }else
        {
			GFUnityPulugin.start(gameFeatTag);
        }
	}
}
