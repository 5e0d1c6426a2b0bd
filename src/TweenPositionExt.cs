/*
 * NGUI position tween that moves mOperationTarget, or its own transform when none is set, in world
 * space, adding an offset shaped by a curve.
 */
using UnityEngine;


[AddComponentMenu("NGUI/Tween/PositionExt")]
public class TweenPositionExt : TweenPosition
{
    public Transform mOperationTarget;
    public AnimationCurve mPositionOffsetCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
    public Vector3 mPositionOffset = Vector3.zero;

    private Transform mTrans;

    public Transform cachedTransform
    {
        get
        {
            if (mTrans == null)
            {
                if(mOperationTarget != null)
                    mTrans = mOperationTarget;
                else
                    mTrans = transform;
            }
            return mTrans;
        }
    }

    public Vector3 position { get { return cachedTransform.position; } set { cachedTransform.position = value; } }

    
    protected override void OnUpdate(float factor, bool isFinished) 
    {
        // The offset curve reads tweenFactor, not the passed factor: from zero, to (10,0,0),
        // offset (0,2,0) and the default curve at 0.5 give (5,1,0).
        cachedTransform.position = from * (1f - factor) + to * factor + (mPositionOffset * mPositionOffsetCurve.Evaluate(this.tweenFactor));
    }


}
