using UnityEngine;

/// <summary>
/// Picks the NGUI language from the system language; englishOn forces English.
/// </summary>
public class UIAutoLocalize : MonoBehaviour
{
	public bool	englishOn;
    // Use this for initialization
	void Start ()
	{
        if( "Japanese" != Application.systemLanguage.ToString() )
        {
            Localization.instance.currentLanguage = "English";
        }else
        {
            Localization.instance.currentLanguage = "Japanese";
        }
		// Runs after the system check so it overrides it.
		if(englishOn)
		{
			Localization.instance.currentLanguage = "English";
		}
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
