/*
 * Awake reads the last round's score from "step", raises "highScore" if it is beaten and adds the
 * score to "point"; Start then posts the score to the ranking board, so both getters are ready by
 * then.
 */
using UnityEngine;

public class ResultDirector : MonoBehaviour {

	private int 	score;
	private int		highScore;

	// Use this for initialization
	void Awake () {
		Resources.UnloadUnusedAssets();
		score = PlayerPrefs.GetInt("step",0);
		highScore = PlayerPrefs.GetInt("highScore",0);
		if(highScore < score)
		{
			highScore = score;
			PlayerPrefs.SetInt("highScore",highScore);
		}
		int		point		= PlayerPrefs.GetInt("point",0);
		PlayerPrefs.SetInt("point",point+score);

	}

	void Start ()
	{
		ScoreBoardPlugin.SendRanking( "com.calnenia.chaba.001", score.ToString() );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public int GetScore()
	{
		return score;
	}

	public int GetHighScore()
	{
		return highScore;
	}

	void success(bool flug){}
}
