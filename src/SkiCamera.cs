using UnityEngine;

/// <summary>
/// Moves this object to the target's position every frame.
/// </summary>
public class SkiCamera : MonoBehaviour
{
	public Transform 	target;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		gameObject.transform.position	= target.transform.position;
	}
}
