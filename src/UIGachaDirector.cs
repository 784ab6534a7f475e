/*
 * Reveals one gacha prize: picks a random item, shows its picture, marks it owned in PlayerPrefs,
 * and plays its collection button's animation. It then destroys itself after sceneTime seconds.
 */
using UnityEngine;

public class UIGachaDirector : MonoBehaviour
{
	public GameObject[]			itemPictures;
	public string[]				saveData;
	public string[]				buttonName;
	private UIButtonCollection[]	buttons;

	public float		sceneTime = 2f;
	// Use this for initialization
	void Start ()
	{
		buttons = new UIButtonCollection[buttonName.Length];
		SetButton();
		// Integer Random.Range excludes the max, so with 5 entries rnd is 1 to 4 and index 0 is
		// never drawn; itemPictures and buttons must be at least that long.
		int		rnd = Random.Range(1, saveData.Length);
		Debug.Log(rnd);
		Debug.Log(saveData.Length);
		itemPictures[rnd].SetActive(true);
		PlayerPrefs.SetInt(saveData[rnd],1);
		buttons[rnd].Reset();
	}
	
	// Update is called once per frame
	void Update ()
	{
		sceneTime -= Time.deltaTime;
		if(sceneTime <= 0)
		{
			Destroy(gameObject);
		}
	}

	void SetButton()
	{
		int		i=0;
		foreach(string str in buttonName)
		{
			// Fills buttons in buttonName order, so buttons[i] matches saveData[i] only if both
			// arrays list the items in the same order.
			buttons[i] = GameObject.Find(str).GetComponent("UIButtonCollection") as UIButtonCollection ;
			i++;
		}
	}
}
