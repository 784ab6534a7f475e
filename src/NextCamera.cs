using UnityEngine;

/// <summary>
/// When this object's animation ends, either loads sceneName or hands over to nextCamera and
/// disables itself.
/// </summary>
public class NextCamera : MonoBehaviour
{
	public GameObject	nextCamera;

	public bool 		sceneChange;
	public string 		sceneName;

	private bool		isEnd = false;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!isEnd && !animation.isPlaying)
		{
			// Set first so the scene load or camera switch runs only once.
			isEnd = true;
			if(sceneChange)
			{
				Application.LoadLevel(sceneName);
			}else
			{
				nextCamera.SetActive(true);
				gameObject.SetActive(false);
			}
		}
	}
}
