/*
 * Loads mail templates into a dictionary keyed by ID behind a single shared instance. Init clears
 * previous content, reads each row with TabTableReader and converts the sender, title and text
 * keys into localized text. It stops at the first failed read or repeated ID, with earlier rows
 * kept.
 */
using System.Collections.Generic;
using UnityEngine;

public class MailMetaDataManager
{
	private const string META_DATA_FILE = "MetaData/EmailMetaData";

	private Dictionary<int, MailMetaData> mMetaDataMap = new Dictionary<int, MailMetaData>();

	private static MailMetaDataManager mInstance = new MailMetaDataManager();

	public Dictionary<int, MailMetaData> MetaDataMap { get { return mMetaDataMap; } }

	public static MailMetaDataManager Instance { get { return mInstance; } }

	public void Clear() { mMetaDataMap.Clear(); }

	public MailMetaData GetMetaData(int id)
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
			var p = new MailMetaData();
			if (!reader.getValue("ID", i, out p.mID))
				return false;
			
			// The -1 start is overwritten by the read. The value is then cast without range
			// checks, so 0 or any number past 4 loads as an unnamed mail type.
			int tempType = -1;
			if (!reader.getValue("MainType", i, out tempType))
				return false;
			
			p.mMailType = (MailMetaData.eMailType)tempType;
			
			// The SecondaryType column is read into the boolean mIsSuccess.
			if (!reader.getValue("SecondaryType", i, out p.mIsSuccess))
				return false;
			if (!reader.getValue("SenderNameID", i, out p.mSenderName))
				return false;
			p.mSenderName = LocalizationHelper.GetValue(p.mSenderName);
			if (!reader.getValue("TitleID", i, out p.mTitle))
				return false;
			p.mTitle = LocalizationHelper.GetValue(p.mTitle);
			if (!reader.getValue("TextID", i, out p.mContent))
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
}
