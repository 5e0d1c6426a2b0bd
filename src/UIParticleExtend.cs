/*
 * Adapts a particle effect to screen size. Awake multiplies the particle system's start size,
 * start speed and shape radius by the AdaptScreenSize factor of the first UI camera's
 * UICameraExtend, then restarts playback. SetScale later rescales the start size and transform
 * from the values saved in Awake.
 */
using UnityEngine;

public class UIParticleExtend : MonoBehaviour
{
    public bool mIsActive = true;
    public float mScale = 1.0f;
    ParticleSystem mParticleSystem;
    float mStartSize;
    Vector3 mStartScale = Vector3.zero;
    float mStartSpeed = 1.0f;
    float mRadius = 1.0f;
    // Use this for initialization
    void Awake()
    {
        if (!mIsActive)
        {
            return;
        }
        mParticleSystem = GetComponent<ParticleSystem>();

        if (null == mParticleSystem)
        {
            return;
        }
        // Captured before the camera checks, so if no camera or UICameraExtend is found, SetScale
        // still scales from the unadapted size and scale.
        mStartSize = mParticleSystem.startSize;
        mStartScale = mParticleSystem.transform.localScale;

        UICamera[] mListCameras = UICamera.list.buffer;
        if (mListCameras == null || mListCameras.Length == 0)
        {
            return;
        }
        UICameraExtend tCameraExtend = mListCameras[0].GetComponent<UICameraExtend>();
        if (null == tCameraExtend)
        {
            return;
        }

        // mScale affects only the playing size and is not kept in mStartSize. For example, size 2,
        // factor 1.5 and mScale 0.5 give mStartSize 3 and a start size of 1.5, and a later
        // SetScale(2) gives 6.
        mStartSize = mParticleSystem.startSize * tCameraExtend.AdaptScreenSize;
        mParticleSystem.startSize = mStartSize * mScale;

        mStartSpeed = tCameraExtend.AdaptScreenSize * mParticleSystem.startSpeed;
        SetStartSpeed();

        ParticleSystem.ShapeModule shapeModule = mParticleSystem.shape;
        mRadius = tCameraExtend.AdaptScreenSize * shapeModule.radius;
        shapeModule.radius = mRadius;

        mStartScale = mParticleSystem.transform.localScale;
        mParticleSystem.Play();

    }

    public void SetStartSpeed()
    {
        mParticleSystem.startSpeed = mStartSpeed;
    }

    public void SetScale(float scale)
    {
        if (!mIsActive)
        {
            return;
        }
        if (null == mParticleSystem)
        {
            return;
        }
        mParticleSystem.startSize = mStartSize * scale;

        mParticleSystem.transform.localScale = mStartScale * scale;
    }

    void OnDestroy()
    {
        mParticleSystem = null;
    }
}
