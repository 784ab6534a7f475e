using UnityEngine;

/// <summary>
/// Queues each clip in nextAnim to play after the ones before it finish.
/// </summary>
public class NextAnimPlay : MonoBehaviour
{
	public string[]	nextAnim;

	// Use this for initialization
	void Start ()
	{
		foreach(string anim in nextAnim)
		{
			// CompleteOthers waits for the clips already playing, so the clips run in array order.
			animation.PlayQueued(anim,QueueMode.CompleteOthers);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
