/*
 * Opens a Twitter post URL that shares the game's store link, in English or Japanese by system
 * language, and can include a stored score.
 */
using UnityEngine;

public class UIButtonTweet : MonoBehaviour
{
	private CalneniaAdManager	ad;
	public bool		plusScore = false;
	private string	url;
	public string	scoreSave;
	// Use this for initialization
	void Start ()
	{
		// Start needs an object named "Ad" in the scene; without it Find returns null and the
		// GetComponent call throws.
		ad = GameObject.Find("Ad").GetComponent("CalneniaAdManager") as CalneniaAdManager;
	}

	public void Tweet()
	{
		// There are four fixed messages, chosen by plusScore and by whether the system language is
		// Japanese.
		if(plusScore)
		{
			if( "Japanese" != Application.systemLanguage.ToString() )
			{
				// The stored score (0 if missing) is spliced between two pre-encoded text parts;
				// it needs no encoding because an int prints only digits and perhaps a minus sign.
				Application.OpenURL("http://twitter.com/intent/tweet?text=I%20got%20" + PlayerPrefs.GetInt(scoreSave,0).ToString() + "points%20in%20Android%20app%20%22Ski%20Jumping%20Ultimatum%22%20https%3a%2f%2fplay%2egoogle%2ecom%2fstore%2fapps%2fdetails%3fid%3dcom%2ehamon%2eskijump");
			}else
			{
				// The same splice is used for the Japanese message.
				Application.OpenURL("http://twitter.com/intent/tweet?text=Android%e3%82%a2%e3%83%97%e3%83%aa%20%22%e3%82%b9%e3%82%ad%e3%83%bc%e3%82%b8%e3%83%a3%e3%83%b3%e3%83%97%20%e3%82%a2%e3%83%ab%e3%83%86%e3%82%a3%e3%83%a1%e3%82%a4%e3%82%bf%e3%83%a0%22%20%e3%81%a7" + PlayerPrefs.GetInt(scoreSave,0).ToString() + "m%e9%a3%9b%e3%82%93%e3%81%a0%e3%82%88%ef%bc%81https%3a%2f%2fplay%2egoogle%2ecom%2fstore%2fapps%2fdetails%3fid%3dcom%2ehamon%2eskijump");
			}
		}else
		{
			if( "Japanese" != Application.systemLanguage.ToString() )
			{
				Application.OpenURL("http://twitter.com/intent/tweet?text=Android%20app%20%22Ski%20Jumping%20Ultimatum%22%20https%3a%2f%2fplay%2egoogle%2ecom%2fstore%2fapps%2fdetails%3fid%3dcom%2ehamon%2eskijump");

			}else
			{
				Application.OpenURL("http://twitter.com/intent/tweet?text=Android%e3%82%a2%e3%83%97%e3%83%aa%20%22%e3%82%b9%e3%82%ad%e3%83%bc%e3%82%b8%e3%83%a3%e3%83%b3%e3%83%97%20%e3%82%a2%e3%83%ab%e3%83%86%e3%82%a3%e3%83%a1%e3%82%a4%e3%82%bf%e3%83%a0%22%20https%3a%2f%2fplay%2egoogle%2ecom%2fstore%2fapps%2fdetails%3fid%3dcom%2ehamon%2eskijump");
			}
		}
	}
}
