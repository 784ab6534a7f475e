using UnityEngine;
using System.Collections;

/// <summary>
/// Loads sceneName after delayTime seconds.
/// </summary>
public class UIButtonNextScene : MonoBehaviour {
	
	public string	sceneName;
	public float delayTime;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	IEnumerator NextScene()
	{
		Debug.Log("Goto1");
		yield return new WaitForSeconds(delayTime);
		Debug.Log("Goto2");
		
		Application.LoadLevel(sceneName);
	}
}
