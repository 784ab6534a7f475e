/*
 * Runs the play session as a timed state machine driven by `sceneFlag` and `sceneTime`. Ready
 * counts down and then enters game. Game does nothing per frame and leaves only through GameOver,
 * which Miss triggers. Finish waits, then shows the finish object. State 5 waits, then plays the
 * wipe. State 6 waits, then loads the result scene, and state 7 idles. Score accumulates through
 * SetScore and is saved to PlayerPrefs on game over.
 */
using UnityEngine;

public class GameDirector : MonoBehaviour {

	//デバッグ用の場合は以下をTrueに
	public bool debugMode;

	public GameObject player;
	public GameObject mainCamera;
	public GameObject[] nokori;

	public GameObject wipe;
	public UIFilledSprite timeRed;
	public GameObject finish;

	public GUIText debugText;
	public UILabel scoreUI;



	//ゲームステータス用変数（スコア）
	int score;
	int combo;
	int maxCombo;
	int miss;
	//シーンフラグ
	int sceneReady;
	/// <summary>
	/// Both this and `sceneReady` default to 0, so the session begins in the ready state with
	/// `sceneTime` at 1.
	/// </summary>
	int sceneFlag;
	int sceneGame = 1;
	int sceneFinish = 2;

	public float sceneTime = 1.0f;

	void Awake()
	{
		Resources.UnloadUnusedAssets();
	}
	// Use this for initialization
	void Start () {
		mainCamera = GameObject.Find("Main Camera");
		if(!debugMode)
		{
			debugText.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(debugMode)
		{
			debugText.text = score.ToString();
		}

		if(maxCombo < combo){maxCombo = combo;}

		if(sceneFlag == sceneReady)
		{
			sceneTime -= Time.deltaTime;
			
			if(sceneTime<=0)
			{
				// The 15 seconds are reloaded here, but the game branch never decrements them.
				sceneTime = 15f;
				sceneFlag = sceneGame;
			}	
		}
		else if(sceneFlag == sceneGame)
		{
		}
		else if(sceneFlag == sceneFinish)
		{
			sceneTime -= Time.deltaTime;
			
			if(sceneTime<=0)
			{
				finish.SetActive(true);
				sceneTime = 1f;
				// States 5 to 7 have no named field and are compared as literals.
				sceneFlag = 5;
				
			}	
			
		}
		else if(sceneFlag == 5)
		{
			sceneTime -= Time.deltaTime;
			
			if(sceneTime<=0)
			{
				wipe.animation.Play("wipe_in");
				sceneTime = 1.5f;
				sceneFlag = 6;
			}	
		}
		else if(sceneFlag == 6)
		{
			sceneTime -= Time.deltaTime;
			
			if(sceneTime<=0)
			{
				Application.LoadLevel("result");
				sceneFlag = 7;
			}	
		}
		else if(sceneFlag == 7)
		{
		}
		
	}
	
	void OnGUI () {
		if(debugMode)
		{

			float screenWidth = Screen.width;
			float screenHeight = Screen.height;
			
			if (GUI.Button(new Rect(0, screenHeight - 100, screenWidth / 3, 100), "1"))
			{
			}
		}

	}
	
	public int GetScore(){
		return score;
	}
	public void SetScore(int i){
		// Adds to the score rather than replacing it.
		score += i;
		scoreUI.text = score.ToString();
	}

	void AllSoundStop (){
	
	}
	
	public void Miss(){
		nokori [miss].animation.Play ();
		miss ++;

		// The fifth miss raises `miss` to 5, which triggers GameOver. `nokori` needs an entry at
		// every index reached.
		if(miss > 4){GameOver();}
	}
	
	void GameOver(){
		GameObject[] waterChara = GameObject.FindGameObjectsWithTag("waterChara");
		foreach (GameObject o in waterChara)
		{
		}

				sceneTime = 1f;
				sceneFlag = sceneFinish;
		// Stored under the key "step" so the next scene can read it.
		PlayerPrefs.SetInt("step",score);
	}

}
