/*
 * Loads help entries into a dictionary keyed by ID behind a single shared instance, and can list
 * the entries of one help category. Init clears previous content, reads each row with
 * TabTableReader and localizes the title and text. It fails on the first bad read or repeated ID.
 */
using System.Collections.Generic;
using UnityEngine;

public class HelpMetaDataManager
{
	private const string META_DATA_FILE = "MetaData/Helpconfig";

	private Dictionary<int, HelpMetaData> mMetaDataMap = new Dictionary<int, HelpMetaData>();

	private static HelpMetaDataManager mInstance = new HelpMetaDataManager();

	public Dictionary<int, HelpMetaData> MetaDataMap { get { return mMetaDataMap; } }

	public static HelpMetaDataManager Instance { get { return mInstance; } }

	public void Clear() { mMetaDataMap.Clear(); }

	public HelpMetaData GetMetaData(int id)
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
			var p = new HelpMetaData();

			if (!reader.getValue("ID", i, out p.mID))
				return false;

			int tempType = 0;
			if (!reader.getValue("type", i, out tempType))
				return false;
			// The cast has no range check, so an undefined type number still loads.
			p.mType = (eHelpType)tempType;
			if (!reader.getValue("icon", i, out p.mIcon))
				return false;

			if (!reader.getValue("name", i, out p.mTitle))
				return false;
			// Title and content are stored as display text; a key with no localization entry is
			// kept unchanged.
			p.mTitle = LocalizationHelper.GetValue(p.mTitle);
			if (!reader.getValue("tips", i, out p.mContent))
				return false;
			p.mContent = LocalizationHelper.GetValue(p.mContent);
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
		Debug.Log("NewbieLevelGuideMetaData::Dump()");
		Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
	}

	/// <summary>
	/// Scans every entry on each call and returns a new list, empty when nothing matches; order
	/// follows dictionary enumeration, which is not guaranteed to be by ID.
	/// </summary>
	public List<HelpMetaData> GetHelpDataByType (eHelpType type)
	{
		List<HelpMetaData> _datas = new List<HelpMetaData> ();
		foreach (var item in mMetaDataMap)
		{
			if (item.Value.mType == type) {
				_datas.Add (item.Value);
			}
		}
		return _datas;
	}
}
