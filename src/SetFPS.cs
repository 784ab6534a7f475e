using UnityEngine;

/// <summary>
/// Sets the frame-rate cap to the value in fps.
/// </summary>
public class SetFPS : MonoBehaviour {
	public int fps;

	// Use this for initialization
	void Start ()
	{
		Application.targetFrameRate = fps;	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

}
