/*
 * Loads per-level gun stats into a two-level dictionary, gun ID then level, and exposes them
 * through a single shared instance. Each row's stats are read from the detail table and merged
 * with the gun's base data from GunsMetaDataManager. That manager must already be initialized,
 * because a row whose ID has no base entry fails the whole load. Init clears previous content
 * first and stops at the first bad read, missing base gun or repeated ID and level pair, leaving
 * the rows read so far in the map.
 */
using System.Collections.Generic;
using UnityEngine;

public class GunsDetailMetaDataManager
{
	private const string META_DATA_FILE = "MetaData/GunsDetailMetaData";

	/// <summary>
	/// The outer key is gun ID and the inner key is level; a gun with levels 1 to 3 has one outer
	/// entry holding three inner entries.
	/// </summary>
	private Dictionary<int, Dictionary<int, GunsDetailMetaData>> mMetaDataMap = new Dictionary<int, Dictionary<int, GunsDetailMetaData>>();

	private static GunsDetailMetaDataManager mInstance = new GunsDetailMetaDataManager();

	public Dictionary<int, Dictionary<int, GunsDetailMetaData>> MetaDataMap { get { return mMetaDataMap; } }

	public static GunsDetailMetaDataManager Instance { get { return mInstance; } }

	public void Clear() { mMetaDataMap.Clear(); }

	/// <summary>
	/// Returns null when either the ID or the level is absent; level defaults to 1, so
	/// GetMetaData(5) looks up gun 5 at level 1.
	/// </summary>
	public GunsDetailMetaData GetMetaData(int id, int level = 1)
	{
		if (!mMetaDataMap.ContainsKey(id))
			return null;

		Dictionary<int, GunsDetailMetaData> metaData = mMetaDataMap [id];
		if (!metaData.ContainsKey (level)) {
			return null;
		}
		return metaData[level];
	}

	public bool Init()
	{
		Clear();

		var reader = new TabTableReader();
		if (!reader.LoadFromFile(META_DATA_FILE))
			return false;

		var lineCount = reader.GetLineCount();
		if (lineCount < 1)
		{
			Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
			return false;
		}

		for (int i = 0; i < lineCount; i++)
		{
			var p = new GunsDetailMetaData();

			if (!reader.getValue("ID", i, out p.mID))
				return false;

			if (!reader.getValue("Level", i, out p.mLevel))
				return false;
			// The LevelCoin column fills mPrice.
			if (!reader.getValue("LevelCoin", i, out p.mPrice))
				return false;

			if (!reader.getValue("Attack", i, out p.mAttack))
				return false;

			if (!reader.getValue("Number", i, out p.mBulletNum))
				return false;

			if (!reader.getValue("Fill", i, out p.mReloadTime))
				return false;

			if (!reader.getValue("ShootRange", i, out p.mAttackDistance))
				return false;

			if (!reader.getValue("Range", i, out p.mAttackRange))
				return false;

			// Base data is copied field by field, so reassigning a field on the GunsMetaData
			// object later does not reach this row.
			GunsMetaData gunMetaData = GunsMetaDataManager.Instance.GetMetaData (p.mID);
			if (gunMetaData == null) {
				return false;
			}
			p.mName = gunMetaData.mName;
			p.mMarineID = gunMetaData.mMarineID;
			p.mMoneyType = gunMetaData.mMoneyType;
			p.mShootType = gunMetaData.mShootType;
			p.mIntervalTime = gunMetaData.mIntervalTime;
			p.mGunSkillID = gunMetaData.mGunSkillID;
			p.mStrengthenSkillID = gunMetaData.mStrengthenSkillID;
			p.mIcon = gunMetaData.mIcon;
			p.mModelPath = gunMetaData.mModelPath;
			p.mStrengthenModelPath = gunMetaData.mStrengthenModelPath;
			p.mSignModelPath = gunMetaData.mSignModelPath;
			p.mGunsEffect = gunMetaData.mGunsEffect;
			p.mHitEffect = gunMetaData.mHitEffect;
			p.mBallisticEffect = gunMetaData.mBallisticEffect;
			p.mExtraEffect = gunMetaData.mExtraEffect;
			p.mUnlockCondition_ID = gunMetaData.mUnlockCondition_ID;
			p.mUnlockCondition_Level = gunMetaData.mUnlockCondition_Level;

			// Rows for the same ID need not be adjacent in the table; each row joins the inner map
			// already made for its ID.
			if (mMetaDataMap.ContainsKey(p.mID))
			{
				Dictionary<int, GunsDetailMetaData> _tempMap = mMetaDataMap[p.mID];
				if (_tempMap.ContainsKey(p.mLevel))
				{
					Debug.LogError("meta data exist the same level :" + p.mLevel);
					return false;
				}
				_tempMap.Add (p.mLevel, p);
			}else{
				Dictionary<int, GunsDetailMetaData> _tempLevelMap = new Dictionary<int, GunsDetailMetaData>();
				if (_tempLevelMap.ContainsKey(p.mLevel))
				{
					Debug.LogError("meta data exist the same level :" + p.mLevel);
					return false;
				}
				_tempLevelMap.Add (p.mLevel, p);
				mMetaDataMap.Add (p.mID, _tempLevelMap);
			}
		}

		Dump();

		return true;
	}

	int Count { get { return mMetaDataMap.Count; } }

	void Dump()
	{
		Debug.Log("BuffConfigMetaData::Dump()");
		Debug.Log(string.Format("{0} BuffConfig meta data has been loaded:", Count));
	}
}
