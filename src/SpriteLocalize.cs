using UnityEngine;

/// <summary>
/// Turns off the Japanese object on non-Japanese systems and the English one on Japanese systems.
/// </summary>
public class SpriteLocalize : MonoBehaviour
{

	public GameObject	objJPN;
	public GameObject	objENG;
	// Use this for initialization
	void Start ()
	{
		if( "Japanese" != Application.systemLanguage.ToString() )
        {
			objJPN.SetActive(false);
		}else
		{
			objENG.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
