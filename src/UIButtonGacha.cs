/*
 * Gacha button. Awake grants starting data on the first run, and GetGacha spends points to spawn
 * the resource named gachaName.
 */
using UnityEngine;

public class UIButtonGacha : MonoBehaviour {

	public	string			gachaName;
	public	string			pointSaveData;
	public	int				price;
	public	UILabelPrefs	pointLabel;

	// Use this for initialization
	void Awake ()
	{
		// First-launch setup guarded by "first": unlocks "ski00" and adds 100 points.
		if(PlayerPrefs.GetInt("first",0) == 0)
		{
			PlayerPrefs.SetInt("ski00",1);
			PlayerPrefs.SetInt("first",1);
			PlayerPrefs.SetInt("point",PlayerPrefs.GetInt("point",0) + 100);
		}
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void GetGacha()
	{
		// A purchase needs enough points: with price 30 and 100 stored, 70 remain; with 20 stored,
		// nothing happens.
		if(price <= PlayerPrefs.GetInt(pointSaveData,0))
		{
			PlayerPrefs.SetInt(pointSaveData,PlayerPrefs.GetInt(pointSaveData,0) - price);
			Instantiate(Resources.Load(gachaName));
			// Re-reads the stored points so the label shows the new balance.
			pointLabel.Reset();
		}
	}
}
