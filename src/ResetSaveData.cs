using UnityEngine;

/// <summary>
/// Writes startNum to saveName whenever the scene starts.
/// </summary>
public class ResetSaveData : MonoBehaviour
{
	public string	saveName;
	public int		startNum;

	// Use this for initialization
	void Start ()
	{
		PlayerPrefs.SetInt(saveName,startNum);
	}
}
