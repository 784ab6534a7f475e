/*
 * Shows one soubi object, the one whose index is stored under soubiID (0 by default); that index
 * must lie inside the array.
 */
using UnityEngine;

public class SoubiDisplay : MonoBehaviour
{
	public GameObject[]	soubi;
	public string			soubiID;

	// Use this for initialization
	void Start ()
	{
		Reset();
	}
	
	public void SoubiHide()
	{
		soubi[PlayerPrefs.GetInt(soubiID,0)].SetActive(false);
	}
	public void Reset()
	{
		foreach(GameObject obj in soubi)
		{
			obj.SetActive(false);
		}
		soubi[PlayerPrefs.GetInt(soubiID,0)].SetActive(true);
	}
}
