/*
 * Each LateUpdate projects the two corner transforms through the source camera. It sets this
 * camera's normalized viewport rect and orthographic size from them, writing only values that
 * changed.
 */
using UnityEngine;

/// <summary>
/// Viewport camera uses two transforms to set the camera's rectangle:  top-left and bottom-right.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;
    Camera mCam;

    void Start()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate()
    {
        if (topLeft != null && bottomRight != null)
		{
			Vector3 point0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 point1 = sourceCamera.WorldToScreenPoint(bottomRight.position);
			
			// Example on a 1000x800 screen with corners projected to (100,600) and (500,200): the
			// rect is x 0.1, y 0.25, width 0.4, height 0.5.
			Rect rect = new Rect(
				point0.x / Screen.width,
				point1.y / Screen.height,
				(point1.x - point0.x) / Screen.width,
				(point0.y - point1.y) / Screen.height);
			
            // Orthographic size scales with rect height, so with fullSize 1 and height 0.5 it
            // becomes 0.5.
            float newSize = fullSize * rect.height;

            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != newSize) mCam.orthographicSize = newSize;
        }
    }
}
