/*
 * Plays every animation clip except the first one found, queued one after another, and starts a
 * timer that deactivates the object after `time` seconds.
 */
using UnityEngine;
using System.Collections;

public class AutoAnimChange : MonoBehaviour {
	public float time;

	// Use this for initialization
	void Start () {
		StartCoroutine("CameraOff");
		Animation anim = gameObject.animation;
		// The array has one slot fewer than the clip count because the first enumerated state is
		// skipped. For example, 4 clips give 3 names, and states two to four are queued in order.
		string[] clipNames = new string[anim.GetClipCount() - 1];
		int i = 0;
		foreach (AnimationState state in anim)
		{
			if (i > 0) clipNames[i - 1] = state.name;
			i++;
		}
		foreach (string name in clipNames)
		{
			anim.PlayQueued(name);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator CameraOff() {
		yield return new WaitForSeconds(time);
	gameObject.SetActive (false);
	}
}
