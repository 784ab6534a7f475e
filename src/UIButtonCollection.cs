/*
 * PartsSet stores saveDataNum under saveDataParts only if the item is bought, then refreshes
 * setObj; Reset plays the owned animation once.
 */
using UnityEngine;

public class UIButtonCollection : MonoBehaviour
{

	public string		saveDataBuy;
	public string		saveDataParts;
	public int			saveDataNum;
	public SoubiDisplay	setObj	=null;
	private bool		isOn = false;

	// Use this for initialization
	void Start ()
	{
		Reset();
	}

	// Update is called once per frame
	void Update ()
	{
	}

	public void PartsSet()
	{
		if(PlayerPrefs.GetInt(saveDataBuy,0) == 1)
		{
			PlayerPrefs.SetInt(saveDataParts,saveDataNum);
			if(setObj != null)
			{
				setObj.Reset();
			}
		}
	}

	public void Reset()
	{
		// isOn stops the animation from replaying when Reset is called again, as UIGachaDirector
		// does after a draw.
		if(!isOn && PlayerPrefs.GetInt(saveDataBuy,0) == 1)
		{
			gameObject.animation.Play();
			isOn = true;
		}
	}
}
