/*
 * Handles one finger's or the mouse's drag of a monster. PlayerTouchEvent creates it on its own
 * GameObject and calls OnFingerTouchMonster; each Update then samples the press position, moves
 * the monster under it, picks a drag direction, and applies damage while the monster is pressed
 * down to its starting screen height. On release, the recent samples give a fling speed, or a
 * climb-up if the monster was grounded, and ClearDragState destroys this object and frees the
 * finger ID. mTouchInfoList holds only the last 0.2 seconds of samples and feeds both the
 * direction and the fling speed.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerFingerObject : MonoBehaviour
{
    public enum eTouchDirect
    {
        None = 0,
        Left,
        Right, 
        Climb,
        Hitted
    }

    private eTouchDirect mTouchDirect;
    private ICreature mTargetMonster;
    private Camera mMainCamera;
    private bool mTouching;
    private int mFingerID = -1;
    private List<TouchInfo> mTouchInfoList = new List<TouchInfo>();
    /// <summary>
    /// -1 while the monster is off the ground; on the ground it counts up by frame time and resets
    /// to 0 after each damage hit.
    /// </summary>
    private float mIntervalTime;    //单次索敌时间
    private float mPressTime;       //总共按住怪物的时间
    private float mMinY = -10000;   //怪物的原始y的纪录，用于判定按到地面上

    public void OnFingerTouchMonster(int fingerid, ICreature monster)
    {
        mTargetMonster = monster;
        mFingerID = fingerid;
        // If the monster refuses the drag, the object is torn down at once, releasing the finger
        // ID.
        if (!mTargetMonster.OnStartDrag(mFingerID))
        {
            mTouching = false;
            ClearDragState();
            return;
        }
        AudioManager.PlaySound(monster.mMonsterAppearanceMetaData.mDragSound);
        mTouching = true;

        Vector3 worldPos;
        worldPos = new Vector3( monster.CurrentPosition.x, monster.CurrentPosition.y, monster.CurrentPosition.z );
        // Screen-space y of the monster at grab time; pressing at or below it counts as touching
        // the ground.
        mMinY = Camera.main.WorldToScreenPoint(worldPos).y;
    }

    // Use this for initialization
    void Start() 
    {
        mMainCamera = Camera.main;
        mIntervalTime = -1;
    }

    // Update is called once per frame
    void Update() 
    {
        if (!mTouching)
        {
            return;
        }
        if (null == mTargetMonster)
        {
            return;
        }

        mPressTime += Time.deltaTime;
        Vector3 v_pos = this.PressPosition;

        RecordPosition( v_pos );

        if (IsPressRelease)
        {
            OnTouchCancle();
            return;
        }
        UpdateTargetPosition(v_pos);
    }
    /// <summary>
    /// On phones the current touch whose fingerId matches the stored finger id is used.
    /// </summary>
    Vector3 PressPosition
    {
        get
        {
            if ( PlatformHelper.IsPhone )
            {
                Touch t;
                if (TryGetFingerTouch(out t))
                {
                    return t.position;
                }
                // When the finger is no longer in the touch list, the last recorded sample is
                // reused, and the mouse position only when no sample exists.
                return mTouchInfoList.Count > 0 ? mTouchInfoList[mTouchInfoList.Count - 1].mTouchPosition : Input.mousePosition;
            }
            else
            {
                return Input.mousePosition;
            }

        }
    }
    private bool TryGetFingerTouch(out Touch touch)
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            touch = Input.GetTouch(i);
            if (touch.fingerId == mFingerID)
            {
                return true;
            }
        }
        touch = default(Touch);
        return false;
    }
    bool IsPressRelease
    {
        get
        { 
            if( mTargetMonster.Dead )
            {
                return true;
            }
            if (PlatformHelper.IsPhone)
            {
                Touch v;
                if (!TryGetFingerTouch(out v))
                {
                    return true;
                }
                return v.phase == TouchPhase.Ended || v.phase == TouchPhase.Canceled;
            }
            else
            {
                return !Input.GetMouseButton(0);
            }
        }
    }

    bool OnPressToGround( Vector3 pos )
    {
        //平台最低点
        if( pos.y > mMinY  )
        {
            return false;
        }
        //第一次按到地面，进行伤害计算
        if (mIntervalTime == -1 && mPressTime > 1 )
        {
            // Damage equals the screen-space y change between the last two samples. Example: held
            // 3 s in the air then pressed down, this hits once, then 100 damage follows each
            // further second on the ground. Pressed down within the first second, the counter
            // climbs from -1 instead, so the first 100-damage hit comes after about two seconds.
            TouchInfo last = mTouchInfoList[mTouchInfoList.Count - 1];
            float distance = last.mTouchPosition.y - mTouchInfoList[mTouchInfoList.Count - 2].mTouchPosition.y;
            OmDamageMonster(distance);
            mIntervalTime = 0;
            return true;
        }
        mIntervalTime += Time.deltaTime;
        if (mIntervalTime < 1)
        {
            // The climb animation is applied at once unless the monster is still showing a hit.
            UpdateTouchDirect(eTouchDirect.Climb, mTouchDirect != eTouchDirect.Hitted);
            return true;
        }
        else //第1秒之后造成重伤
        {
            OmDamageMonster( 100 );
            mIntervalTime = 0;
        }
        return true;
    }

    void OmDamageMonster( float value )
    {
        Battle.OnAttackFixedDamage(Player.GetPlayer, mTargetMonster, value, eBlindingNodeType.Chest);
        UpdateTouchDirect(eTouchDirect.Hitted, true);
    }

    void UpdateTouchDirect(eTouchDirect dir, bool atonce)
    {
        if( null == mTargetMonster )
        {
            Debug.LogError("Target is NULL");
        }
        if (mTouchDirect != dir)
        {
            mTargetMonster.UpdateDragAnimation(dir, atonce);
            mTouchDirect = dir;
        }
    }
    void RecordPosition( Vector3 pos )
    {
        TouchInfo info;
        // Unscaled real time, so the 0.2 s window ignores Time.timeScale.
        info.mTime = Time.realtimeSinceStartup;
        info.mTouchPosition = pos;
        mTouchInfoList.Add(info);
        while (true)
        {
            //记录近0.2秒内的坐标
            if (mTouchInfoList[0].mTime + 0.2f < info.mTime)
            {
                // Samples older than 0.2 s are dropped from the front; the newest sample always
                // stays, so the list is never empty after a record.
                mTouchInfoList.RemoveAt(0); 
            }
            else
            {
                break;
            }
        }
    }

    void UpdateTargetPosition( Vector3 screenPoint )
    {
        if( null == mTargetMonster )
        {
            return;
        }
        bool onGround = OnPressToGround(screenPoint);
        // Converts the press to world space, adds the monster's own z, then shifts the result down
        // by 0.9 units.
        mTargetMonster.mTransform.position = mMainCamera.ScreenToWorldPoint(screenPoint) + Vector3.forward * mTargetMonster.mTransform.position.z;
        mTargetMonster.mTransform.localPosition += Vector3.down * 1.8f / 2;
        if (onGround)
        {
            mTargetMonster.mTransform.localPosition += new Vector3(
                0, mTargetMonster.CurrentY - mTargetMonster.mTransform.localPosition.y, 0);
            return;
        }
        // Leaving the ground resets the ground timer, so the next contact starts a new count.
        mIntervalTime = -1;
        if (mTouchInfoList.Count < 2)
        {
            return;
        }
        float currentX = screenPoint.x;

        // Direction compares the current x against the oldest sample in the 0.2 s window; no
        // change keeps the previous direction.
        TouchInfo info = mTouchInfoList[0];
        float lastX = info.mTouchPosition.x;
        float distanceX = currentX - lastX;
        if (0 == distanceX)
        {
            return;
        }
        eTouchDirect dir = eTouchDirect.None;
        if (distanceX > 0)
        {
            dir = eTouchDirect.Right;
        }
        else
        {
            dir = eTouchDirect.Left;
        }
        UpdateTouchDirect(dir, true);
    }
    
    public void OnTouchCancle()
    {
        mTouching = false;
        Vector3 speed;
        TouchInfo last = mTouchInfoList[mTouchInfoList.Count - 1];
        // Fling speed is the screen-space displacement across the sample window, converted to
        // world speed by PlayerTouchHelper.
        speed = last.mTouchPosition - mTouchInfoList[0].mTouchPosition;
        if (mTouchDirect == eTouchDirect.Climb || mTouchDirect == eTouchDirect.Hitted )
        {
            mTargetMonster.WaitForClimbUp_Animation();
        }
        else
        {
            mTargetMonster.HitedFly(PlayerTouchHelper.CalcMoveSpeed(speed));
        }
        ClearDragState();
    }

    public void ClearDragState()
    {
        mTouchInfoList.Clear();
        mTargetMonster.OnCancleDrag();
        GameObject.Destroy(this.gameObject);
        // Releasing the finger ID lets the same finger start a new drag.
        BattleScene.Instance.ITouchEvent.RemoveFingerID(mFingerID);
    }

    void OnDestroy()
    {
        mTargetMonster = null;
        mTouchInfoList.Clear();
    }

}
