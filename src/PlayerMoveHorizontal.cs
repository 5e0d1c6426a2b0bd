/*
 * Slides a creature along x with friction and air resistance. The slide ends when speed falls
 * below 0.1 or the creature leaves the battle area's left or right bound, and the callback then
 * receives the final speed.
 */
using UnityEngine;

public class PlayerMoveHorizontal : PlayerMoveStrategy
{
    private float mMinY;
    private bool mEvenlyX;
    private bool mEvenlyY;
    private bool mRotateWithMove;

    protected override void Init()
    {
        mInit = true;
    }

    protected override bool CanFinish()
    {
        if (Mathf.Abs(mMoveSpeed.x) < 0.1f || mTransform.localPosition.x < BattleScene.Instance.mButtomLeft.localPosition.x
            || mTransform.localPosition.x > BattleScene.Instance.mTopRight.localPosition.x)
        {
            return true;
        }
        return false;
    }

    protected override void UpdateMove()
    {
        float x = mMoveSpeed.x;
        float y = mMoveSpeed.y;
        if (!mEvenlyX)
        {
            x = CalcAxisXByFriction(x);
            x = CalcByAirResistance(x);
        }

        // y stays at the 0 set by Move, so the creature moves only horizontally.
        MoveTransform(x, y);
    }

    public void Move(float moveSpeed, Vector3Delegate callBack, bool evenlyX = false)
    {
        mMoveSpeed = new Vector3(moveSpeed, 0, 0);
        this.mEvenlyX = evenlyX;
        this.mRunning = true;
        this.mRunningTime = 0;
        this.mCallBack = callBack;
    }

    protected override void OnFinishMove()
    {
        if (null != mCallBack)
        {
            mCallBack(mMoveSpeed);
        }
        base.OnFinishMove();
    }
}
