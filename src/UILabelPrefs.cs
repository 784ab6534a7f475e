using UnityEngine;

/// <summary>
/// Shows the integer saved under saveData; call Reset after changing it.
/// </summary>
public class UILabelPrefs : MonoBehaviour
{
	private		UILabel		label;
	public		string		saveData;

	// Use this for initialization
	void Start ()
	{
		label = gameObject.GetComponent("UILabel") as UILabel;
		Reset();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void Reset()
	{
		label.text = PlayerPrefs.GetInt(saveData,0).ToString();
	}
}
