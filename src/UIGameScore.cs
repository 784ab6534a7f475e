using UnityEngine;

/// <summary>
/// Shows the director's current score every frame.
/// </summary>
public class UIGameScore : MonoBehaviour
{
	private GameDirector	gd;
	public UILabel	label;
	// Use this for initialization
	void Start ()
	{
		gd = GameObject.Find("GameDirector").GetComponent("GameDirector") as GameDirector ;
	}
	
	// Update is called once per frame
	void Update ()
	{
		int score = gd.GetScore();
		label.text = score.ToString();
	}
}
