using UnityEngine;

/// <summary>
/// Opens the Android store page for reviews.
/// </summary>
public class UIButtonReview : MonoBehaviour {

	public string urlEnglish;
	public string urlJapan;
	public string urlAndroid;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}

	void Review()
	{
		Application.OpenURL(urlAndroid);
	}
}
