using UnityEngine;

/// <summary>
/// Plays the good or bad result animation according to the saveData flag, then clears the flag.
/// </summary>
public class ResultPlayer : MonoBehaviour
{
	public string	saveData;

	// Use this for initialization
	void Start ()
	{
		if(PlayerPrefs.GetInt(saveData,0) == 1)
		{
			animation.Play("result_good");
		}else
		{
			animation.Play("result_bad");
		}
		// Cleared so the good animation plays only after the run that set the flag.
		PlayerPrefs.SetInt(saveData,0);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
