using UnityEngine;

/// <summary>
/// Opens the same online ranking that GameOver posts scores to.
/// </summary>
public class UIGameCenter : MonoBehaviour {

	public CalneniaAdManager	ad;

	// Use this for initialization
	void Start () {
		ad = GameObject.Find("Ad").GetComponent("CalneniaAdManager") as CalneniaAdManager;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Show()
	{
		ScoreBoardPlugin.ShowRanking( "com.calnenia.skijump.001" );
	}
}
