/*
 * Runs one ski-jump round. GameStart waits 2 seconds, starts the player animation and the gauge,
 * and sets gameNow. While gameNow holds, each tap grades the gauge and adds launch power. When the
 * animation stops, Update ends the tap phase and calls ShotPlayer once, which launches the ragdoll
 * with the gathered power. GameOver then stores the score and loads the result scene.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour
{
	public GameObject	player;
	public GameObject	playerMesh;
	public GameObject	ragPlayer;
	public GameObject	playerRagForceObj;
	public GameObject	targetObj;
	public GameObject[]	skis;
	public GameObject	seStart;
	public GameObject	seJump;
	public GameObject	camera;
	public GameObject[]	playerEffects;

	public UISprite		gauge;
	public GameObject	gaugeAllObj;
	public GameObject	gradeAllObj;
	public GameObject	badObj;
	public GameObject	goodObj;
	public GameObject	greatObj;
	public GameObject	ultiObj;
	public GameObject	seOk;
	public GameObject	seMiss;

	public SoubiDisplay	soubi;
	public bool			debugMode = false;

	private bool		gameNow = false;
	/// <summary>
	/// Keeps the launch to a single time; it is cleared together with gameNow.
	/// </summary>
	private bool		shotFlag = true;
	private float		gaugeNow = 0;
	/// <summary>
	/// Launch power starts at 5 and only grows with taps.
	/// </summary>
	private float		powerNow = 5f;

	void Start ()
	{
		StartCoroutine("GameStart");
	}
	
	void Update ()
	{
		// Runs before tap handling, so in the frame the animation ends gameNow is already false
		// and a tap in that frame is ignored.
		if(gameNow && !player.animation.isPlaying && shotFlag)
		{
			playerMesh.SetActive(false);
			ragPlayer.SetActive(true);
			ShotPlayer();
			shotFlag = false;
			gameNow = false;
		}
		if(gameNow)
		{
			if(Input.GetMouseButtonDown(0))
			{
				GameObject	se	= Instantiate(seStart) as GameObject;
				se.transform.position	= player.transform.position;
				// Grade bands: above 0.95 gives the top grade, above 0.85 the middle one, and
				// anything else the lowest.
				if(gaugeNow > 0.95f)
				{
					ultiObj.SetActive(true);
					gradeAllObj.animation.Play();
					StartCoroutine("hideGrade",ultiObj);
				}else if(gaugeNow > 0.85f && gaugeNow <= 0.95f)
				{
					greatObj.SetActive(true);
					gradeAllObj.animation.Play();
					StartCoroutine("hideGrade",greatObj);
				}else
				{
					goodObj.SetActive(true);
					gradeAllObj.animation.Play();
					StartCoroutine("hideGrade",goodObj);
				}
				// Power grows with the square of the gauge: at 0.9 it adds 0.81 * 5 = 4.05, at 0.5
				// only 1.25.
				powerNow += gaugeNow * gaugeNow * 5f;
				gaugeNow = 0;
			}
			// The gauge fills at 1 per second and runs past full to 1.1, then drops back to 0, so
			// waiting too long empties it.
			gaugeNow += 1f * Time.deltaTime;
			if(gaugeNow > 1.1f)
			{
				gaugeNow = 0;
			}
			gauge.fillAmount = gaugeNow;
		}
	}

	void Attack()
	{
	}

	public void GameOver(int score)
	{
		// The point total starts at 100 when nothing is stored, then each round's score is added.
		int	totalPoint = PlayerPrefs.GetInt("point",100);
		PlayerPrefs.SetInt("point",totalPoint+score);
		PlayerPrefs.SetInt("score",score);
		if(PlayerPrefs.GetInt("best",0)<score)
		{
			PlayerPrefs.SetInt("best",score);
			// "kousin" is set to 1 only when the stored best is beaten.
			PlayerPrefs.SetInt("kousin",1);
		}
		ScoreBoardPlugin.SendRanking( "com.calnenia.skijump.001", score.ToString() );

		StartCoroutine("GoNext","result");
	}

	IEnumerator GameStart()
	{
		yield return new WaitForSeconds(2);
		GameObject	se	= Instantiate(seStart) as GameObject;
		se.transform.position	= player.transform.position;
		foreach(GameObject obj in playerEffects)
		{
			obj.SetActive(true);
		}
		player.animation.Play("ski_mot");
		gaugeAllObj.SetActive(true);
		camera.animation.Play("fov");
		gameNow = true;
	}

	IEnumerator HideObj(GameObject obj)
	{
		yield return new WaitForSeconds(1);
		obj.SetActive(false);
	}

	IEnumerator showGrade(GameObject obj)
	{
		yield return new WaitForSeconds(2);
		obj.SetActive(true);
		gradeAllObj.animation.Play();
	}

	IEnumerator hideGrade(GameObject obj)
	{
		yield return new WaitForSeconds(0.5f);
		obj.SetActive(false);
	}

	IEnumerator GoNext(string next)
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel(next);
	}

	IEnumerator SeSpawn(GameObject se)
	{
		yield return new WaitForSeconds(0.4f);
		Instantiate(se);
	}

	void ShotPlayer()
	{
		GameObject	se	= Instantiate(seJump) as GameObject;
		se.transform.position	= player.transform.position;
		// The body gets 50 times the power each ski gets, both along the unit direction to
		// targetObj; with power 9.05 the body's impulse is 452.5.
		playerRagForceObj.rigidbody.AddForce(	Vector3.Normalize(targetObj.transform.position - playerRagForceObj.transform.position) * ( powerNow * 50 ),ForceMode.Impulse);
		foreach(GameObject obj in skis)
		{
			obj.rigidbody.AddForce(	Vector3.Normalize(targetObj.transform.position - obj.transform.position) * powerNow ,ForceMode.Impulse);
		}
		soubi.SoubiHide();
		gaugeAllObj.SetActive(false);
		camera.animation.Play("fov2");
	}

	void OnGUI()
	{
		if(debugMode)
		{
			float	width	= Screen.width;
			float	height	= Screen.height;
			if(GUI.Button(new Rect(0,height - 64,width/3,64),"SUCCESS"))
			{

			}
			if(GUI.Button(new Rect(width/3,height - 64,width/3,64),"MISS"))
			{

			}
		}
	}

	void success(bool flug){}
}
