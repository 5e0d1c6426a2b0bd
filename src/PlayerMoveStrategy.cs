/*
 * Base component for scripted movement. A subclass's Move sets mMoveSpeed, the callback and
 * mRunning; after that, Update calls CanFinish and then UpdateMove on every unpaused frame, and
 * OnFinishMove destroys the component, so each instance carries one movement. The protected
 * helpers each adjust one speed axis, and MoveTransform applies the result and tracks the highest
 * y reached.
 */
using UnityEngine;

public abstract class PlayerMoveStrategy : MonoBehaviour
{
    protected Vector3 mMoveSpeed;
    protected float lm;
    protected Vector3Delegate mCallBack;

    protected Transform mTransform;
    protected bool mInit;
    protected bool mRunning;
    protected float mRunningTime;
    /// <summary>
    /// -9999 marks that no peak height has been recorded yet.
    /// </summary>
    protected float mMaxHeight = -9999;
    protected float mLerpSpeed = 0.1f;

    protected abstract void Init();
    protected abstract void UpdateMove();
    protected abstract bool CanFinish();

    protected virtual void OnFinishMove()
    {
        mRunning = false;
        Destroy(this);
    }

    protected virtual float CalcAxisXByFriction(float x)
    {
        x += Time.deltaTime * (x > 0 ? -GameConfig.Friction : GameConfig.Friction);
        return x;
    }
    protected virtual float CalcAxisXByScreen(float x)
    {
        if (null != BattleScene.Instance)
        {
            if ((x < 0 && mTransform.localPosition.x < BattleScene.Instance.mButtomLeft.localPosition.x)
                || (x > 0 && mTransform.localPosition.x > BattleScene.Instance.mTopRight.localPosition.x))
            {
                // Past a side bound and still moving outward, x flips sign and loses ReboundLoss
                // of its size.
                x = -x * (1 - GameConfig.ReboundLoss);
            }
        }
        return x;
    }

    protected virtual void MoveTransform(float x, float y)
    {
        mRunningTime += Time.deltaTime;
        mMoveSpeed = new Vector3(x, y, 0);
        mTransform.localPosition += mMoveSpeed * Time.deltaTime;
        //最高点记录
        if (mMaxHeight < mTransform.localPosition.y)
        {
            mMaxHeight = mTransform.localPosition.y;
        }
    }
    protected virtual float CalcAxisYByScreen(float y)
    {
        if (null != BattleScene.Instance)
        {
            // The ceiling is half the area's height above the top bound: with bottom 0 and top 10,
            // it is 15.
            if (y > 0 && mTransform.localPosition.y > BattleScene.Instance.mTopRight.localPosition.y +
                (BattleScene.Instance.mTopRight.localPosition.y - BattleScene.Instance.mButtomLeft.localPosition.y) * 0.5f)
            {
                y = -y * (1 - GameConfig.ReboundLoss);
            }
        }
        return y;
    }

    protected virtual float CalcAxisYByGravity(float y)
    {
        return y + GameConfig.Gravity * Time.deltaTime;
    }

    protected virtual float CalcByAirResistance(float x)
    {
        // Pulls the value toward zero by a constant per second: with AirResistance 2 and a 0.1 s
        // frame, 5 becomes 4.8.
        x += Time.deltaTime * (x > 0 ? -GameConfig.AirResistance : GameConfig.AirResistance);
        return x;
    }

    protected virtual Quaternion CalcRotate(Vector3 moveSpeed)
    {
        if (moveSpeed.y == 0 && moveSpeed.x == 0)
        {
            return this.transform.rotation;
        }
        Vector3 now = mTransform.localRotation.eulerAngles;

        float value = 0;
        if (Mathf.Abs(moveSpeed.y) < 0.05f)
        {
            value = 90;
        }
        else if (Mathf.Abs(moveSpeed.x) < 0.05f)
        {
            value = 0;
        }
        else
        {
            // Example: moving right with no vertical speed gives 90+90=180, plus 180 from the
            // right-moving case, and another 180 when localScale.x is positive.
            value = Mathf.Atan(moveSpeed.x / moveSpeed.y) * Mathf.Rad2Deg;
        }
        value += 90;

        if (moveSpeed.x > -0.05f && moveSpeed.y < 0.05f)
        {
            value += 180;
        }
        else if (moveSpeed.x < 0 && moveSpeed.y < 0)
        {
            value -= 180;
        }
        if (this.transform.localScale.x > 0)
        {
            value += 180;
        }
        Quaternion quat = Quaternion.Euler(now.x, now.y, value);
        // The lerp factor is Time.time times mLerpSpeed; at the default 0.1 it reaches 1 after ten
        // seconds of play, and from then on the target rotation is applied at once.
        return Quaternion.Lerp(mTransform.localRotation, quat, Time.time * mLerpSpeed);
    }

    void Start()
    {
        mTransform = this.transform;
    }

    void Update()
    {
        if (BattleScene.IsPause)
        {
            return;
        }
        if (!mRunning)
        {
            return;
        }
        if (CanFinish())
        {
            OnFinishMove();
            return;
        }
        UpdateMove();
    }

    void LateUpdate()
    {
        if (!mInit)
        {
            // Init runs on the first LateUpdate rather than at creation.
            Init();
        }
    }
}
