/*
 * Resolves an attack on the bottle at index `flag` after a delay of `bottleDestroyTime`. A success
 * swaps the bottle for its destruction object and spawns the success effect. A miss replays the
 * bottle's animation and spawns the miss effect. `bottles` and `destruction` are parallel arrays
 * indexed by that same flag.
 */
using UnityEngine;
using System.Collections;

public class BottleManager : MonoBehaviour {

	public GameObject[] bottles;
	public GameObject[] destruction;
	public GameObject successEffect;
	public GameObject missEffect;
	public float bottleDestroyTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Attacked(int flag,bool success)
	{
		if(success)
		{
			// The string form of StartCoroutine passes `flag` on as the coroutine's single
			// argument.
			StartCoroutine("SwitchBottle",flag);
		}
		else
		{
			StartCoroutine("SwitchBottleMiss",flag);
		}
	}

	IEnumerator SwitchBottle (int flag){
		yield return new WaitForSeconds(bottleDestroyTime);

		Instantiate(successEffect);
		bottles[flag].SetActive(false);
		destruction[flag].SetActive(true);
	}

	IEnumerator SwitchBottleMiss (int flag){
		yield return new WaitForSeconds(bottleDestroyTime);
		bottles[flag].animation.Play();
		Instantiate(missEffect);
	}

	public IEnumerator Reset(){
		bottles [0].SetActive (false);
				destruction [0].SetActive (false);
		// Only index 0 is reset. Callers must run this through StartCoroutine, or nothing after
		// this yield executes.
		yield return new WaitForSeconds (0.1f);
		bottles [0].SetActive (true);


	}
}
