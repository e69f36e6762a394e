/*
 * Each late update, fits this camera's viewport to the screen rectangle between two world markers
 * seen by the source camera, which defaults to the main camera. It scales the orthographic size by
 * the rectangle's height fraction and disables the camera while topLeft is inactive.
 */
using UnityEngine;

[ExecuteInEditMode, RequireComponent(typeof(UnityEngine.Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public UnityEngine.Camera sourceCamera;
	public float fullSize = 1f;

	public Transform topLeft;
	public Transform bottomRight;

    private UnityEngine.Camera mCam;

	void Start ()
	{
		mCam = GetComponent<UnityEngine.Camera>();
		if (sourceCamera == null)
		{
			sourceCamera = UnityEngine.Camera.main;
		}
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// Screen y grows upward, so the rect starts at br.y. For example, tl (100,500) and
				// br (300,200) on a 1000x1000 screen give x 0.1, y 0.2, width 0.2, height 0.3.
				Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
					(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

				float size = fullSize * rect.height;

				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != size) mCam.orthographicSize = size;
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		} 
	}
}
