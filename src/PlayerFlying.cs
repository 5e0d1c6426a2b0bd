/*
 * Moves a thrown creature along x and y with screen-edge rebounds, gravity and air resistance
 * until it reaches the floor height lm, optionally bouncing off the floor and rotating to face its
 * velocity. Move sets everything up, and the base class's Update then calls UpdateMove each frame
 * until CanFinish holds. OnFinishMove passes the final speed, with the peak height in z, to the
 * callback before the component removes itself.
 */
using UnityEngine;

public class PlayerFlying : PlayerMoveStrategy
{
    private ICreature mCreature;
    private bool mEvenlyX;
    private bool mEvenlyY;
    private bool mRotateWithMove;
    private bool mRebound;

    private bool mCrush;

    protected override void Init()
    {
        mInit = true;
    }

    protected override bool CanFinish()
    {
        if (mRebound)
        {
            // With rebound on, the flight ends only once grounded and one speed component has
            // dropped below GroundReboundMinSpeed.
            if (IsTargetOnGround() && (Mathf.Abs(mMoveSpeed.y) < GameConfig.GroundReboundMinSpeed
                || Mathf.Abs(mMoveSpeed.x) < GameConfig.GroundReboundMinSpeed))
            {
                return true;
            }
            return false;
        }
        return IsTargetOnGround();
    }

    bool IsTargetOnGround()
    {
        if (null == mCreature)
        {
            return mTransform.localPosition.y < this.lm;
        }
        // The floor is raised by half the creature's height, scaled by how far its forward axis
        // tips vertically.
        return mTransform.localPosition.y < this.lm + Mathf.Abs(mCreature.mTransform.forward.y) * mCreature.Height / 2;
    }

    protected override void UpdateMove()
    {
        if (this.mCrush)
        {
            return;
        }
        float x = mMoveSpeed.x;
        float y = mMoveSpeed.y;
        //检测屏幕边缘
        if (!mEvenlyX)
        {
            x = CalcAxisXByScreen(x);
            x = CalcByAirResistance(x);
        }
        if (!mEvenlyY)
        {
            y = CalcAxisYByScreen(y);
            y = CalcAxisYByGravity(y);
            y = CalcByAirResistance(y);

            // A fall onto the floor with bounces left reverses and damps y: with GroundReboundLoss
            // 0.6, a y of -10 becomes 4.
            if (mRebound && null != mCreature && y < 0 && IsTargetOnGround() && !CanFinish())
            {
                //目标落地反弹并衰减
                y *= GameConfig.GroundReboundLoss - 1;
                bool offGround = mCreature.OnCreatureLanding(mMoveSpeed + Vector3.forward * mMaxHeight);
                // The peak is reset so each bounce reports its own height.
                mMaxHeight = -9999;
                if (offGround)
                {
                    // If the landing leaves the creature off the ground, half the time the flight
                    // ends as a crush death.
                    if (Random.value < 0.5f)
                    {
                        mCrush = true;
                        FlyEnding(1);
                        return;
                    }
                }
                else if (mCreature.mNeedStump)
                {
                    // Zero vertical speed stops further bouncing.
                    y = 0;
                }
            }
        }
        if (mRotateWithMove)
        {
            mTransform.localRotation = CalcRotate(mMoveSpeed);
        }
        MoveTransform(x, y);
    }

    public void Move(Vector2 moveSpeed, Vector3Delegate callBack, float minY = -10, bool evenlyX = false, bool evenlyY = false, bool isRotate = false, bool isRebound = false)
    {
        mMoveSpeed = moveSpeed;
        this.lm = minY;
        this.mEvenlyX = evenlyX;
        this.mEvenlyY = evenlyY;
        this.mRunning = true;
        this.mCallBack = callBack;
        this.mRunningTime = 0;
        this.mRotateWithMove = isRotate;
        this.mRebound = isRebound;
        mCreature = this.GetComponent<ICreature>();
    }

    protected override void OnFinishMove()
    {
        //碾压
        if (null != mCreature && mCreature.CreatureType == ICreature.eCreatureType.Monster && mCreature.Dead)
        {
            FlyEnding(2);//怪物死因
            return;
        }

        if (mMaxHeight != -9999)
        {
            // Turns the recorded peak into height above the floor: a peak of 3 with lm -2 gives 5,
            // and with no peak recorded it is 0.
            mMaxHeight -= this.lm;
        }
        else
        {
            mMaxHeight = 0;
        }
        if (null != mCallBack)
        {
            mCallBack(mMoveSpeed + Vector3.forward * mMaxHeight);
        }
        // The creature is snapped to the floor before the component removes itself.
        mTransform.localPosition = new Vector3(mTransform.localPosition.x, lm, mTransform.localPosition.z);
        base.OnFinishMove();
    }

    //状态 1 摔死 2 安乐死
    public void FlyEnding(int state)
    {
        if (null == mCreature)
        {
            return;
        }
        // Stops the move and queues this component's removal before the death handling runs.
        base.OnFinishMove();
        ICreature.eHitDirect hitDirect = ICreature.GetHitDirect(mMoveSpeed.x);
        ICreature.eModeOfDead mode = ICreature.eModeOfDead.ForceCrush;

        if (state == 2)
        {
            mode = ICreature.eModeOfDead.ForceDead;
            if (hitDirect == ICreature.eHitDirect.Right)
            {
                hitDirect = ICreature.eHitDirect.DeadFallLay;
            }
            else if (hitDirect == ICreature.eHitDirect.Left)
            {
                hitDirect = ICreature.eHitDirect.DeadFallLie;
            }
        }
        mTransform.localPosition = new Vector3(mTransform.localPosition.x, lm, mTransform.localPosition.z);

        Vector3 v3 = mTransform.rotation.eulerAngles;
        // Zeroing the z rotation lays the creature level after the tilted flight.
        mTransform.rotation = Quaternion.Euler(v3.x, v3.y, 0);

        mCreature.OnDead(null);
    }
}
