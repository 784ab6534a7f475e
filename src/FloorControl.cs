/*
 * On the first player collision with the floor, reports a score to the manager. Every player
 * collision, the first included, spawns the sound and effect objects at the player's position.
 */
using UnityEngine;

public class FloorControl : MonoBehaviour {
	public GameManager manager;
	public GameObject effect;
	public GameObject se;
	public GameObject startObj;
	/// <summary>
	/// Starts true and is cleared after the first report, so GameOver is only sent once.
	/// </summary>
	bool endFlug = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision other){

		if(endFlug && other.gameObject.tag == "Player"){
			Debug.Log("Floor");
			// The score is the whole-unit forward distance travelled. For example, a player z of
			// 12.7 with a start z of 2 gives 10.
			int score = Mathf.FloorToInt(other.gameObject.transform.position.z - startObj.transform.position.z);
			manager.GameOver(score);
			endFlug = false;
		}

		if(other.gameObject.tag == "Player"){
			GameObject se_inst = Instantiate(se) as GameObject;
			se_inst.transform.position = other.gameObject.transform.position;
			GameObject eff_inst = Instantiate(effect) as GameObject;
			eff_inst.transform.position = other.gameObject.transform.position;
			
		}

	}
	
}
