using UnityEngine;

/// <summary>
/// Adjusts this camera's viewport rect so that it spans the screen area between two anchor transforms
/// as seen by the source camera, and scales its orthographic size to match the viewport height.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Source foreground camera that will be used to determine the viewport rect.
	/// If none is set, the main camera will be used.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Top-left corner that will anchor to the top-left corner of the specified camera.
	/// If unset, the viewport rect will not be touched.
	/// </summary>

	public Transform topLeft;

	/// <summary>
	/// Bottom-right that will anchor to the bottom-right corner of the specified camera.
	/// If unset, the viewport rect will not be touched.
	/// </summary>

	public Transform bottomRight;

	/// <summary>
	/// Orthographic size the camera would have if its viewport covered the full screen height.
	/// </summary>

	public float fullSize = 1f;

	Camera mCam;
	
	void Start()
	{
		mCam = camera;

		if (sourceCamera == null)
		{
			sourceCamera = Camera.main;
		}
	}

	void LateUpdate ()
	{
		// Both anchors are required; if either is missing, the rect and size keep their last
		// values.
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			// Screen y grows upward. On a 400x600 screen, tl (100,500) and br (300,200) give rect
			// (0.25, 0.33, 0.5, 0.5) and size fullSize*0.5.
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Calculate the viewport rect
			Rect rect = new Rect(	tl.x / Screen.width,
									br.y / Screen.height,
									(br.x - tl.x) / Screen.width,
									(tl.y - br.y) / Screen.height );

			// Scale the orthographic size by the viewport height
			float size = fullSize * rect.height;

			// Assign only on change so the camera is not rewritten every frame.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
