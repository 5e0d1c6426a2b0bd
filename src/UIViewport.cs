/*
 * After every frame, projects the topLeft and bottomRight transforms through the source camera
 * into screen space. This camera's normalized viewport is then set to the area between those two
 * points, and its orthographic size is scaled by the viewport height. Start fills in the camera
 * references, falling back to the main camera.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;
    private Camera mCam;

    void Start()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null)
            sourceCamera = Camera.main;
    }

    void LateUpdate()
    {
        if (topLeft == null || bottomRight == null)
            return;

        Vector3 topLeftScreen = sourceCamera.WorldToScreenPoint(topLeft.position);
        Vector3 bottomRightScreen = sourceCamera.WorldToScreenPoint(bottomRight.position);

        // Screen y grows upward, so the rect starts at the bottom point's y and its height is top
        // minus bottom. On a 640-pixel-high screen with the top at 480 and the bottom at 160, y is
        // 0.25 and the height is 0.5.
        Rect viewRect = new Rect(
            topLeftScreen.x / Screen.width,
            bottomRightScreen.y / Screen.height,
            (bottomRightScreen.x - topLeftScreen.x) / Screen.width,
            (topLeftScreen.y - bottomRightScreen.y) / Screen.height);

        float orthoSize = fullSize * viewRect.height;

        // Each property is assigned only when the value differs.
        if (viewRect != mCam.rect)
            mCam.rect = viewRect;
        if (mCam.orthographicSize != orthoSize)
            mCam.orthographicSize = orthoSize;
    }
}
