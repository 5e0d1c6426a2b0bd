/*
 * Loads the localization table into a string-keyed dictionary behind a single shared instance,
 * which LocalizationHelper queries to translate keys. Other managers localize text while they
 * load, so this Init needs to run before theirs, or their text keeps the raw keys.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocalizationMetaDataManager
{
	private const string META_DATA_FILE = "MetaData/LocalizationMetaData";

	private Dictionary<string, LocalizationMetaData> mMetaDataMap = new Dictionary<string, LocalizationMetaData>();

	private static LocalizationMetaDataManager mInstance = new LocalizationMetaDataManager();

	public Dictionary<string, LocalizationMetaData> MetaDataMap { get { return mMetaDataMap; } }

	public static LocalizationMetaDataManager Instance { get { return mInstance; } }

	public void Clear() { mMetaDataMap.Clear(); }

	/// <summary>
	/// Returns null for an unknown key; a null key makes ContainsKey throw.
	/// </summary>
	public LocalizationMetaData GetMetaData(string id)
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
			var p = new LocalizationMetaData();

			if (!reader.getValue("ID", i, out p.mID))
				return false;

			if (!reader.getValue("CN", i, out p.mCN))
				return false;
			if (!reader.getValue("EN", i, out p.mEN))
				return false;
			if (!reader.getValue("RU", i, out p.mRU))
				return false;
			if (!reader.getValue("KOR", i, out p.mKOR))
				return false;

			// Keys are case-sensitive under the default comparer, and a repeated key stops the
			// load with earlier rows kept.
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

	int Count { get { return mMetaDataMap.Count; } }

	void Dump()
	{
		Debug.Log("LocalizationMetaData::Dump()");
		Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
	}
}
