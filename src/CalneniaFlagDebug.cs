/*
 * Debug overlay that, while debugMode is on, draws two buttons setting every PlayerPrefs key in
 * saveData to 1 or to 0 at once.
 */
using UnityEngine;

public class CalneniaFlagDebug : MonoBehaviour
{

	public bool		debugMode;
	public string[]	saveData;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		if(debugMode)
		{
			float	width	= Screen.width;
			float	height	= Screen.height;
			// Each button covers the left third of the screen and is 100 pixels tall; this one
			// sits on the bottom edge and the next one just above it.
			if(GUI.Button(new Rect(0,height - 100,width/3,100),"FULL OPEN"))
			{
				foreach(string element in saveData)
				{
					PlayerPrefs.SetInt(element,1);
				}
			}
			if(GUI.Button(new Rect(0,height - 200,width/3,100),"FULL CLOSE"))
			{
				foreach(string element in saveData)
				{
					PlayerPrefs.SetInt(element,0);
				}
			}
		}
	}

}
