/*
 * Loads the base gun table into a dictionary keyed by gun ID behind a single shared instance.
 * GunsDetailMetaDataManager reads it while building its per-level entries, so this Init has to
 * succeed first. Each row is read column by column with TabTableReader, the name is localized and
 * two integer columns are cast to enums. A failed column read stops the load and returns false
 * with earlier rows kept, but a repeated ID only logs an error and keeps the first row.
 */
using System.Collections.Generic;
using UnityEngine;

public class GunsMetaDataManager
{
	private const string META_DATA_FILE = "MetaData/GunsMetaData";

	private Dictionary<int, GunsMetaData> mMetaDataMap = new Dictionary<int, GunsMetaData>();

	private static GunsMetaDataManager mInstance = new GunsMetaDataManager();

	public Dictionary<int, GunsMetaData> MetaDataMap { get { return mMetaDataMap; } }

	public static GunsMetaDataManager Instance { get { return mInstance; } }

	public void Clear() { mMetaDataMap.Clear(); }

	/// <summary>
	/// Returns null for an ID that was not loaded; GunsDetailMetaDataManager treats that as a
	/// failed load.
	/// </summary>
	public GunsMetaData GetMetaData(int id)
	{
		if (!mMetaDataMap.ContainsKey(id))
			return null;

		return mMetaDataMap[id];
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
			var p = new GunsMetaData();

			if (!reader.getValue("ID", i, out p.mID))
				return false;

			if (!reader.getValue("Name", i, out p.mName))
				return false;
			
			// Localized right after the read so mName holds display text; when no localization
			// entry matches, the key is kept as the name.
			p.mName = LocalizationHelper.GetValue(p.mName);
			if (!reader.getValue("MarineID", i, out p.mMarineID))
				return false;

			int type = 0;
			if (!reader.getValue("Leveltype", i, out type))
				return false;

			// The Leveltype column supplies the money type; it and the shoot type below are cast
			// without range checks.
			p.mMoneyType = (eMoneyType)type;

			int shootType = 0;
			if (!reader.getValue("ShootType", i, out shootType))
				return false;

			p.mShootType = (eShootType)shootType;

			if (!reader.getValue("Rate", i, out p.mIntervalTime))
				return false;

			if (!reader.getValue("GunImage", i, out p.mIcon))
				return false;

			if (!reader.getValue("GunModel", i, out p.mModelPath))
				return false;

			if (!reader.getValue("Gunskill", i, out p.mGunSkillID))
				return false;

			if (!reader.getValue("Normalskill", i, out p.mStrengthenSkillID))
				return false;

			if (!reader.getValue("GunSkillModel", i, out p.mStrengthenModelPath))
				return false;

			if (!reader.getValue("BosrdModel", i, out p.mSignModelPath))
				return false;

			if (!reader.getValue("GunsEffect", i, out p.mGunsEffect))
				return false;

			if (!reader.getValue("HitEffect", i, out p.mHitEffect))
				return false;

			if (!reader.getValue("BallisticEffect", i, out p.mBallisticEffect))
				return false;

			if (!reader.getValue("ExtraEffect", i, out p.mExtraEffect))
				return false;

			if (!reader.getValue("UnlockCondition_ID", i, out p.mUnlockCondition_ID))
				return false;

			if (!reader.getValue("UnlockCondition_Level", i, out p.mUnlockCondition_Level))
				return false;

			// If ID 7 appears twice, the first row stays in the map and the second is dropped.
			if (!mMetaDataMap.ContainsKey(p.mID))
			{
				mMetaDataMap.Add(p.mID, p);
			}else{
				Debug.LogError("meta data exist the same key :" + p.mID);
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
