/*
 * Loads the loot table into a dictionary keyed by the AwardId column behind a single shared
 * instance. Init clears old content and fails on the first bad read or repeated award ID. As a
 * result, each award ID maps to exactly one entity ID and count.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoottableMetaDataManager
{
	private const string META_DATA_FILE = "MetaData/LootTableMetaData";

	private Dictionary<int, LoottableMetaData> mMetaDataMap = new Dictionary<int, LoottableMetaData>();

	private static LoottableMetaDataManager mInstance = new LoottableMetaDataManager();

	public Dictionary<int, LoottableMetaData> MetaDataMap { get { return mMetaDataMap; } }

	public static LoottableMetaDataManager Instance { get { return mInstance; } }

	public void Clear() { mMetaDataMap.Clear(); }

	public LoottableMetaData GetMetaData(int id)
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
			var p = new LoottableMetaData();

			if (!reader.getValue("AwardId", i, out p.mID))
				return false;

			if (!reader.getValue("EntityId", i, out p.mEntityID))
				return false;

			if (!reader.getValue("EntityNum", i, out p.mEntityNum))
				return false;

			if (mMetaDataMap.ContainsKey(p.mID))
			{
				Debug.LogError("meta data exist the same id :" + p.mID);
				return false;
			}

			mMetaDataMap.Add(p.mID, p);
		}

		Dump();

		return true;
	}

	/// <summary>
	/// Returns the count only when the award's entity ID is 1000. For award 3 with entity 1000 and
	/// count 50 it returns 50, while an unknown award or any other entity gives 0.
	/// </summary>
	public int GetBaseCoin(int id)
	{
		LoottableMetaData temp = GetMetaData (id);
		if (temp != null && temp.mEntityID == 1000) {
			return temp.mEntityNum;
		}
		return 0;
	}

	int Count { get { return mMetaDataMap.Count; } }

	void Dump()
	{
		Debug.Log("BuffConfigMetaData::Dump()");
		Debug.Log(string.Format("{0} BuffConfig meta data has been loaded:", Count));
	}
}
