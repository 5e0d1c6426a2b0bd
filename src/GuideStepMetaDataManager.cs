/*
 * Loads the guide step table into a dictionary keyed by step ID and serves lookups through a
 * single shared instance. Init must run before GetMetaData or MetaDataMap return anything. It
 * clears earlier contents, reads each row column by column with TabTableReader and localizes the
 * tip text. It stops at the first failed read or repeated ID. Entries are added as rows are read,
 * so a failed Init leaves the map holding the rows parsed before the failure.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuideStepMetaDataManager
{
	private const string META_DATA_FILE = "MetaData/GuideStepMetaData";

	private Dictionary<int, GuideStepMetaData> mMetaDataMap = new Dictionary<int, GuideStepMetaData>();

	private static GuideStepMetaDataManager mInstance = new GuideStepMetaDataManager();

	public Dictionary<int, GuideStepMetaData> MetaDataMap { get { return mMetaDataMap; } }

	public static GuideStepMetaDataManager Instance { get { return mInstance; } }

	public void Clear() { mMetaDataMap.Clear(); }

	/// <summary>
	/// Returns null for an ID that was not loaded, so callers must check the result.
	/// </summary>
	public GuideStepMetaData GetMetaData(int id)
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
			var p = new GuideStepMetaData();

			if (!reader.getValue("ID", i, out p.mID))
				return false;

			if (!reader.getValue("NextID", i, out p.mNextID))
				return false;

			p.mIsPause = false;
			if (!reader.getValue("IsPause", i, out p.mIsPause))
				return false;

			if (!reader.getValue("Wave", i, out p.mWave))
				return false;

			int tempTriggerCondition = 0;
			if (!reader.getValue("TriggerCondition", i, out tempTriggerCondition))
				return false;

			// The cast has no range check, so a column value outside the defined members loads as
			// an unnamed enum value rather than failing.
			p.mTriggerCondition = (GuideStepMetaData.eTriggerCondition)tempTriggerCondition;

			if (!reader.getValue("TriggerConditionParam", i, out p.mTriggerConditionParam))
				return false;

			p.mTipsContent = "";
			if (!reader.getValue("TipsContent", i, out p.mTipsContent))
				return false;

			// The raw column is a localization key; LocalizationHelper returns the key itself when
			// it has no entry, so an untranslated tip shows the key.
			p.mTipsContent = LocalizationHelper.GetValue(p.mTipsContent);

			if (!reader.getValue("MaskFlag", i, out p.mMaskFlag))
				return false;

			if (!reader.getValue("UIName", i, out p.mUIName))
				return false;

			if (!reader.getValue("MaskSize", i, out p.mMaskSize))
			    return false;

			if (!reader.getValue("Mask2Size", i, out p.mMask2Size))
			    return false;

			if (!reader.getValue("Mask2Position", i, out p.mMask2Position))
			    return false;

			if (!reader.getValue("UIEffect", i, out p.mUIEffect))
			    return false;

			var tempCompleteCondition = 0;
			if (!reader.getValue("CompleteCondition", i, out tempCompleteCondition))
				return false;

			p.mCompleteCondition = (GuideStepMetaData.eCompleteCondition)tempCompleteCondition;

			// A repeated ID aborts the whole load instead of overwriting the earlier row.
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
}
