/*
 * Runs timed callbacks for battle scene components. Each entry binds a component and method name
 * to a cooldown, and Update invokes the callback once the cooldown reports expiry, then either
 * re-arms the entry with its interval or removes it. Nothing runs while the battle is paused. The
 * helper is created on first Instance access, and cancellation matches entries by target alone or
 * by target and method name.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleSceneScheduleHelper : MonoBehaviour
{
    private class BattleSceneScheduleData
    {
        public bool mRepeate = false;
        public float mDuration;
        public EventDelegate mCallBack;
        public BattleSceneCoolDownData mCoolDown = new BattleSceneCoolDownData();

        public bool IsCurrentData(MonoBehaviour mono, string method)
        {
            if (mCallBack == null)
                return false;

			if (mono == mCallBack.target && mCallBack.methodName == method)
			{
				return true;
			}
            return false;
        }
        public bool IsCurrentData(MonoBehaviour mono)
        {
            if (mCallBack == null)
                return false;

			if (mono == mCallBack.target)
			{
				return true;
			}
            return false;
        }
    }
    
    private static BattleSceneScheduleHelper instance;
    public static BattleSceneScheduleHelper Instance
    {
        get
        {
            if (null == instance)
            {
                instance = Create();
            }
            return instance;
        }
    }

    public static BattleSceneScheduleHelper Create()
    {
        return GameObjectHelper.Create<BattleSceneScheduleHelper>();
    }

    private List<BattleSceneScheduleData> mData = new List<BattleSceneScheduleData>();

    public void CancelScheduleOperation(MonoBehaviour component, string methodName)
    {
        if (null == mData || mData.Count == 0)
            return;
        for (int i = 0; i < mData.Count; i++)
        {
            // Only the first matching entry is removed; any further duplicates stay scheduled.
            if (mData[i].IsCurrentData(component, methodName))
            {
                mData.RemoveAt(i);
                break;
            }
        }
    }

    public void CancelAllScheduleOperation(MonoBehaviour component)
    {
        if (null == mData || mData.Count == 0)
            return;
        // Builds a list of the entries that have other targets and swaps it in, which drops every
        // entry for component.
        List<BattleSceneScheduleData> temp = new List<BattleSceneScheduleData>();
        for (int i = 0; i < mData.Count; i++)
        {   
            if (!mData[i].IsCurrentData(component))
            {
                temp.Add(mData[i]);
            }
        }
        mData.Clear();
        mData = temp;
    }

    public bool ScheduleRepeateOperation(MonoBehaviour component, string methodName ,float secDelay, float secInterval)
    {
        if (null == component)
        {
            return false;
        }
        BattleSceneScheduleData item = new BattleSceneScheduleData();
        item.mRepeate  = true;
        // secDelay sets the first wait and secInterval sets each later one, which Update assigns
        // when the entry fires. For example, a delay of 0.1 and an interval of 0.2 fire near 0.1,
        // 0.3 and 0.5 s of unpaused time.
        item.mCoolDown.Duration = secDelay;
        item.mDuration  = secInterval;
        item.mCallBack = new EventDelegate(component, methodName);
        
        mData.Add(item);

        return true;
    }

    public bool ScheduleOperation(MonoBehaviour component, string methodName, float secDelay)
    {
        if (null == component)
        {
            return false;
        }

        BattleSceneScheduleData item = new BattleSceneScheduleData();
        item.mRepeate = false;
        item.mCoolDown.Duration = secDelay;
        item.mCallBack = new EventDelegate(component, methodName);
        mData.Add(item);

        return true;
    }

    public bool ScheduleOnlyOperation(MonoBehaviour component, string methodName, float secDelay)
    {
        if (null == component)
        {
            return false;
        }
        // Replaces the first earlier entry for this component and method, so the wait restarts at
        // secDelay.
        CancelScheduleOperation(component, methodName);
        ScheduleOperation(component, methodName, secDelay);
        return true;
    }

    void Update()
    {
        if(BattleScene.Instance.mPause == true)
        {
            return;
        }
        for (int i = 0; i < mData.Count; i++)
        {
            if (mData[i].mCoolDown.IsExpired)
            {
                BattleSceneScheduleData data = mData[i];
                data.mCallBack.Execute();
                if (data.mRepeate)
                {
                    data.mCoolDown.Duration = data.mDuration;
                }
                else
                {
                    // A one-shot entry is removed after its callback runs, and the loop then
                    // stops, so entries after it are checked on the next frame.
                    mData.Remove(data);
                    break;
                }
            }
        }
    }
}
