/*
 * Tracks cooldowns as expiry times in a two-level dictionary keyed by a CoolDownType and an
 * integer id. Add sets an entry to expire a number of seconds from now, and IsExpired and
 * RemaindTime read it, treating absent entries as expired. Update prunes expired entries for the
 * SKILL, BEHAVIOUR and BATTLE_BUFF types and drops a type once it is empty, so it must be called
 * regularly to keep the maps small. All times come from DateTimeHelper.Now, the local wall clock.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class CoolDownData
{
    /// <summary>
    /// Defaults to DateTime.MinValue, so an entry whose expiry was never set reports expired.
    /// </summary>
    DateTime mExpiredTime = DateTime.MinValue;

    public DateTime ExpiredTime
    {
        set { mExpiredTime = value; }
    }

    public bool IsExpired
    {
        get
        {
            // Only a time strictly later than the expiry counts as expired, so at the exact expiry
            // instant the cooldown is still running.
            return DateTimeHelper.Now > mExpiredTime;
        }
    }

    public float RemaindTime
    {
        get
        {
            // SubtractDateTime(Now, expiry) yields expiry minus now in seconds, e.g. 3.5 seconds
            // before expiry gives 3.5; after expiry the negative result is clamped to 0.
            return Mathf.Max(DateTimeHelper.SubtractDateTime(DateTimeHelper.Now, mExpiredTime), 0);
        }
    }
}

//保存冷却类
public class CoolDown
{
    /// <summary>
    /// The outer key is the cooldown category and the inner key an id within it; the field is
    /// public, so callers can also change it directly.
    /// </summary>
    public Dictionary<CoolDownType, Dictionary<int, CoolDownData>> mCoolDown = new Dictionary<CoolDownType, Dictionary<int, CoolDownData>>();

    public int Count
    {
        get
        {
            // Counts categories, not individual cooldowns; TypeCount gives the number of entries
            // in one category.
            return mCoolDown.Count;
        }
    }

    public int TypeCount(CoolDownType type)
    {
        if (mCoolDown.ContainsKey(type))
        {
            return mCoolDown[type].Count;
        }
        return 0;
    }

    /// <summary>
    /// A missing category or id returns true, so anything never added is ready to use.
    /// </summary>
    public bool IsExpired(CoolDownType type, int id)
    {
        if (!mCoolDown.ContainsKey(type))
        {
            return true;
        }
        if (!mCoolDown[type].ContainsKey(id))
        {
            return true;
        }
        return mCoolDown[type][id].IsExpired;
    }

    public float RemaindTime(CoolDownType type, int id)
    {
        // Checking expiry first also keeps the indexer below from being reached with a missing
        // key.
        if (IsExpired(type, id))
        {
            return 0;
        }

        return mCoolDown[type][id].RemaindTime;
    }

    public void Add(CoolDownType type, int id, float time)
    {
        // Zero or negative durations add nothing and leave any existing cooldown untouched.
        if (time <= 0)
        {
            return;
        }

        if (mCoolDown.ContainsKey(type))
        {
            if (mCoolDown[type].ContainsKey(id))
            {
                // Replaces the existing expiry with now plus time, which can shorten a cooldown as
                // well as extend it.
                mCoolDown[type][id].ExpiredTime = DateTimeHelper.Now.AddSeconds(time);
            }
            else
            {
                CoolDownData data = new CoolDownData();
                data.ExpiredTime = DateTimeHelper.Now.AddSeconds(time);
                mCoolDown[type].Add(id, data);
            }
        }
        else
        {
            CoolDownData data = new CoolDownData();
            data.ExpiredTime = DateTimeHelper.Now.AddSeconds(time);
            Dictionary<int, CoolDownData> dict = new Dictionary<int, CoolDownData>();
            dict.Add(id, data);
            mCoolDown.Add(type, dict);
        }
    }

    public void Clear()
    {
        foreach (KeyValuePair<CoolDownType, Dictionary<int, CoolDownData>> kvp in mCoolDown)
        {
            kvp.Value.Clear();
        }
        mCoolDown.Clear();
    }

    public void Clear(CoolDownType type)
    {
        if (mCoolDown.ContainsKey(type))
        {
            // Only empties the inner map; the category key remains until Update removes it, and
            // Update does so only for its three types.
            mCoolDown[type].Clear();
        }
    }

    public void Remove(CoolDownType type, int id)
    {
        if (mCoolDown.ContainsKey(type))
        {
            if (mCoolDown[type].ContainsKey(id))
            {
                mCoolDown[type].Remove(id);
            }
        }
    }

    public void Update()
    {
        // Only these three categories are pruned; entries of any other type stay until they are
        // removed or cleared.
        if (mCoolDown.ContainsKey(CoolDownType.SKILL))
        {
            UpdateCoolDown(mCoolDown[CoolDownType.SKILL]);

            if (mCoolDown[CoolDownType.SKILL].Count == 0)
            {
                mCoolDown.Remove(CoolDownType.SKILL);
            }
        }

        if (mCoolDown.ContainsKey(CoolDownType.BEHAVIOUR))
        {
            UpdateCoolDown(mCoolDown[CoolDownType.BEHAVIOUR]);

            if (mCoolDown[CoolDownType.BEHAVIOUR].Count == 0)
            {
                mCoolDown.Remove(CoolDownType.BEHAVIOUR);
            }
        }

        if (mCoolDown.ContainsKey(CoolDownType.BATTLE_BUFF))
        {
            UpdateCoolDown(mCoolDown[CoolDownType.BATTLE_BUFF]);

            if (mCoolDown[CoolDownType.BATTLE_BUFF].Count == 0)
            {
                mCoolDown.Remove(CoolDownType.BATTLE_BUFF);
            }
        }
    }

    private void UpdateCoolDown(Dictionary<int, CoolDownData> dicData)
    {
        // Keys are collected first because removing from a Dictionary while enumerating it throws.
        List<int> mAllKeyList = new List<int>();
        //清除过期的技能冷却
        foreach (KeyValuePair<int, CoolDownData> kvp in dicData)
        {
            if (kvp.Value.IsExpired)
            {
                mAllKeyList.Add(kvp.Key);
            }
        }

        foreach (int key in mAllKeyList)
        {
            if (dicData.ContainsKey(key))
            {
                dicData.Remove(key);
            }
        }
    }
}
