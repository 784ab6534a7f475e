using UnityEngine;

/// <summary>
/// Plays animationName on obj when the button calls it.
/// </summary>
public class PlayAnim : MonoBehaviour
{
	public GameObject	obj;
	public string		animationName;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void UIPlayAnim()
	{
		obj.animation.Play(animationName);
	}
}
