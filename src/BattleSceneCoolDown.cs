/*
 * Tracks cooldown timers by category and id against the battle scene's running clock. Each entry
 * stores an absolute expiry time, computed as the current RunTime plus a duration. Expiry and
 * remaining time are then read against BattleScene.Instance.RunTime rather than counted down each
 * frame. BattleSceneCoolDown keeps a two-level map from type to id to entry, and lookups treat a
 * missing type or id as expired. Update must be called regularly to prune expired SKILL, BEHAVIOUR
 * and BATTLE_BUFF entries and to drop those types' maps once they are empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleSceneCoolDownData
{
	/// <summary>
	/// Absolute time on the RunTime clock, not a span.
	/// </summary>
	private float mExpiredTime;

	public float ExpiredTime
	{
		set
		{
			mExpiredTime = value;
		}
	}

	public float Duration
	{
		set
		{
			// Converts a span into an absolute expiry: a duration of 3 at RunTime 10 gives an
			// expiry of 13.
			mExpiredTime = value + BattleScene.Instance.RunTime;
		}
	}

	public bool IsExpired
	{
		get
		{
			// The comparison is strictly greater, so at exactly the expiry time the entry still
			// counts as active.
			return BattleScene.Instance.RunTime > (double)mExpiredTime;
		}
	}

	public float RemaindTime
	{
		get
		{
			// Clamped at zero so a past expiry reads as 0 rather than a negative value.
			return Mathf.Max(mExpiredTime - BattleScene.Instance.RunTime, 0f);
		}
	}
}
public class BattleSceneCoolDown
{
	public Dictionary<CoolDownType, Dictionary<int, BattleSceneCoolDownData>> mCoolDown = new Dictionary<CoolDownType, Dictionary<int, BattleSceneCoolDownData>>();

	public int Count
	{
		get
		{
			// Counts types that have a map, not individual entries.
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

	public bool IsExpired(CoolDownType type, int id)
	{
		// A missing type or id counts as expired, so a cooldown that was never added is always
		// ready.
		return !mCoolDown.ContainsKey(type) || !mCoolDown[type].ContainsKey(id) || mCoolDown[type][id].IsExpired;
	}

	public float RemaindTime(CoolDownType type, int id)
	{
		if (IsExpired(type, id))
		{
			return 0f;
		}
		return mCoolDown[type][id].RemaindTime;
	}

	/// <summary>
	/// Zero or negative times are ignored. Re-adding an existing id restarts its timer from now
	/// with the new time; it does not add to what remains.
	/// </summary>
	public void Add(CoolDownType type, int id, float time)
	{
		if (time <= 0f)
		{
			return;
		}
		if (mCoolDown.ContainsKey(type))
		{
			if (mCoolDown[type].ContainsKey(id))
			{
				mCoolDown[type][id].Duration = time;
				return;
			}
			BattleSceneCoolDownData battleSceneCoolDownData = new BattleSceneCoolDownData();
			battleSceneCoolDownData.Duration = time;
			mCoolDown[type].Add(id, battleSceneCoolDownData);
			return;
		}
		BattleSceneCoolDownData battleSceneCoolDownData2 = new BattleSceneCoolDownData();
		battleSceneCoolDownData2.Duration = time;
		Dictionary<int, BattleSceneCoolDownData> dictionary = new Dictionary<int, BattleSceneCoolDownData>();
		dictionary.Add(id, battleSceneCoolDownData2);
		mCoolDown.Add(type, dictionary);
	}

	public void Clear()
	{
		foreach (KeyValuePair<CoolDownType, Dictionary<int, BattleSceneCoolDownData>> item in mCoolDown)
		{
			item.Value.Clear();
		}
		mCoolDown.Clear();
	}

	public void Clear(CoolDownType type)
	{
		if (mCoolDown.ContainsKey(type))
		{
			// The empty inner map stays in place. Update removes it later only for the three types
			// it checks.
			mCoolDown[type].Clear();
		}
	}

	public void Remove(CoolDownType type, int id)
	{
		if (mCoolDown.ContainsKey(type) && mCoolDown[type].ContainsKey(id))
		{
			mCoolDown[type].Remove(id);
		}
	}

	public void Update()
	{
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

	private void UpdateCoolDown(Dictionary<int, BattleSceneCoolDownData> dicData)
	{
		// Keys are collected first because removing from a Dictionary while enumerating it throws.
		List<int> list = new List<int>();
		foreach (KeyValuePair<int, BattleSceneCoolDownData> dicDatum in dicData)
		{
			if (dicDatum.Value.IsExpired)
			{
				list.Add(dicDatum.Key);
			}
		}
		foreach (int item in list)
		{
			if (dicData.ContainsKey(item))
			{
				dicData.Remove(item);
			}
		}
	}
}
