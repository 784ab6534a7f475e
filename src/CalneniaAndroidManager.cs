using UnityEngine;

public class CalneniaAndroidManager : MonoBehaviour {

	public GameObject[]	androidActiveFalseList;

	public bool			first = false;
	public string		aidTag;
	public bool			aidOn = false;
	private bool		nowOn = false;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.gameObject);
		#if !UNITY_EDITOR
		foreach( GameObject element in androidActiveFalseList )
		{
			element.SetActive(false);
		}
		if(first)
		{
		}
		#endif
	}
	
	// Update is called once per frame
	void Update () {
		#if !UNITY_EDITOR
		if(aidOn)
		{
			if(Input.GetKeyDown(KeyCode.Home) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu))
			{
				if(!nowOn)
				{
				}
			}
		}
		#endif
	}

	public void Cancel()
	{
		nowOn = false;
	}
}
