/*
 * Copies a camera's rotation onto this object each LateUpdate so it always faces the same way as
 * that camera.
 */
using UnityEngine;

public class BillBoard : MonoBehaviour
{
    private Transform mCameraToLookAt;

    void Start()
    {
        // A camera given to SetTargetCamera before Start wins over Camera.main.
        if (null != mCameraToLookAt)
        {
            return;
        }
        Camera camera = Camera.main;
        if (null != camera)
        {
            mCameraToLookAt = camera.transform;
        }
    }

    public void SetTargetCamera(Transform camera)
    {
        mCameraToLookAt = camera;
    }

    void LateUpdate()
    {
        if (!mCameraToLookAt)
        {
            return;
        }
        transform.rotation = mCameraToLookAt.rotation;
    }
}
