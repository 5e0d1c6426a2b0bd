/*
 * Holds one camera-shake row: shake count, per-shake amount lists, distance, speed and decay.
 */
using System.Collections.Generic;
public class CameraShakeMetaData
{
    public int mID;
    public int mShakeNumber;
    public List<float> mShakeAmount;
    public List<float> mRotationAmount;
    public float mDistance;
    public float mSpeed;
    public float mDecay;
}
