/*
 * Loads monster spawn generator rows into an id-keyed dictionary on one shared manager. Each row
 * carries a trigger condition, a delay, tip and music settings, and four parallel columns: monster
 * IDs, counts, and X and Y positions. Init zips those columns into a list of GeneratorMonsterData.
 * Init clears the map and returns false on a missing column, a parallel list shorter than
 * MonsterList, or a repeated ID, keeping rows added before the failure.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One monster group within a generator: which monster, how many, and where it spawns.
/// </summary>
public class GeneratorMonsterData
{
	public int mWaveID;
	public int mMonsterID;
	public int mMonsterCount;
	public float mBornPositionX;	
	public float mBornPositionY;

	/// <summary>
	/// Field-by-field copy. All fields are ints or floats, so the copy shares no state with the
	/// source.
	/// </summary>
	public GeneratorMonsterData Copy()
	{
		GeneratorMonsterData result = new GeneratorMonsterData();
		result.mWaveID = mWaveID;
		result.mMonsterID = mMonsterID;
		result.mMonsterCount = mMonsterCount;
		result.mBornPositionX = mBornPositionX;		
		result.mBornPositionY = mBornPositionY;	
		return result;
	}
}

public class GeneratorMetaData
{
	public int mID;
	public eConditionType mConditionType;
	public List<int> mConditionParam;
	public float mDelayTime;
	public List<GeneratorMonsterData> mMonsterData;
	/// <summary>
	/// Total monsters across all groups, the sum of every mMonsterCount; see the worked example in
	/// Init.
	/// </summary>
	public int mMaxCount;
    public int mTipsType;
    public List<string> mTipsIcon;
    public string mTipsContent;
    public int mCameraPosIndex;
    public string mWarningMusic;
    public float mMusicWaitTime;
    public string mBossMusic;
	
	/// <summary>
	/// None is -1, so AfterSecond is 0 and the rest follow in order. ConditionType values from the
	/// table are cast onto these without a check.
	/// </summary>
	public enum eConditionType
	{
		None = -1,
		AfterSecond,
		KillAll,
		LastDesignateCount,
		LastSexCount,
        LastCount,
	}
}

public class GeneratorMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/MonsterGenerator";

    private static GeneratorMetaDataManager mInstance = new GeneratorMetaDataManager();

    private Dictionary<int, GeneratorMetaData> mMetaDataMap = new Dictionary<int, GeneratorMetaData>();

    public Dictionary<int, GeneratorMetaData> MetaDataMap
    {
        get
        {
            return mMetaDataMap;
        }
    }

    public static GeneratorMetaDataManager  Instance
    {
        get
        {
            return mInstance;
        }
    }

    public void Clear()
    {
        mMetaDataMap.Clear();
    }

    public GeneratorMetaData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }

        return mMetaDataMap[id];
    }

    public bool Init()
    {
        Clear();

        TabTableReader reader = new TabTableReader();
        if (!reader.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }

        int lineCount = reader.GetLineCount();
        if (lineCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int i = 0; i < lineCount; ++i)
        {
            GeneratorMetaData metaData = new GeneratorMetaData();

            if (!reader.getValue("ID", i, out metaData.mID))
            {
                return false;
            }

            int conditionType = -1;
            if (!reader.getValue("ConditionType", i, out conditionType))
            {
                return false;
            }

            metaData.mConditionType = (GeneratorMetaData.eConditionType)conditionType;

            if (!reader.getValue("ConditionParam", i, out metaData.mConditionParam))
            {
                return false;
            }

            if (!reader.getValue("DelayTime", i, out metaData.mDelayTime))
            {
                return false;
            }

            List<int> monsterIDList;
            if (!reader.getValue("MonsterList", i, out monsterIDList))
            {
                return false;
            }

            List<int> monsterCountList;
            if (!reader.getValue("MonsterCountList", i, out monsterCountList))
            {
                return false;
            }
			
			List<float> borPosXList;
            if (!reader.getValue("BornPositionX", i, out borPosXList))
            {
                return false;
            }
			
			List<float> borPosYList;
            if (!reader.getValue("BornPositionY", i, out borPosYList))
            {
                return false;
            }

			// mMaxCount restarts from zero for each row and grows in the loop below.
			metaData.mMaxCount = 0;
			metaData.mMonsterData = new List<GeneratorMonsterData>();

            // MonsterList sets how many groups are built. A later list that is longer is logged,
            // but its extra entries are ignored.
            int listMaxCount = monsterIDList.Count;
			int listMaxCountT = monsterCountList.Count;
			int borPosXListMaxCount = borPosXList.Count;
			int borPosYListMaxCount = borPosYList.Count;
			// A length mismatch is logged. If a later list is shorter than MonsterList, loading
			// fails and returns false.
			if (listMaxCount != listMaxCountT || listMaxCount != borPosXListMaxCount || listMaxCount != borPosYListMaxCount)
			{
                Debug.LogError("Row ID : " + i + " , Monster Count is Error" + listMaxCount + " , " + listMaxCountT + " , " + borPosXListMaxCount);			
                if (listMaxCountT < listMaxCount || borPosXListMaxCount < listMaxCount || borPosYListMaxCount < listMaxCount)
                {
                    return false;
                }
			}

            // Example: MonsterList [3,5], MonsterCountList [2,4], X [1.0,2.0] and Y [0.5,0.5] give
            // two groups, (3,2,1.0,0.5) and (5,4,2.0,0.5), and mMaxCount 6.
            for(int j=0; j<listMaxCount;j++)
			{
				GeneratorMonsterData tmpMonsterData = new GeneratorMonsterData();
				tmpMonsterData.mMonsterID = monsterIDList[j];
				tmpMonsterData.mMonsterCount = monsterCountList[j];			
				tmpMonsterData.mBornPositionX = borPosXList[j];
				tmpMonsterData.mBornPositionY = borPosYList[j];

                metaData.mMonsterData.Add(tmpMonsterData);
                metaData.mMaxCount += tmpMonsterData.mMonsterCount;
			}

            if (!reader.getValue("TipsContentID", i, out metaData.mTipsContent))
            {
                return false;
            }

            // TipsContentID holds a localization key, which is replaced by its looked-up text.
            metaData.mTipsContent = LocalizationHelper.GetValue(metaData.mTipsContent);

            if (!reader.getValue("TipsType", i, out metaData.mTipsType))
            {
                return false;
            }

            if (!reader.getValue("TipsIcon", i, out metaData.mTipsIcon))
            {
                return false;
            }

            if (!reader.getValue("CameraPosition", i, out metaData.mCameraPosIndex))
            {
                return false;
            }

            if (!reader.getValue("BossWarning", i, out metaData.mWarningMusic))
            {
                return false;
            }

            if (!reader.getValue("WarningTime", i, out metaData.mMusicWaitTime))
            {
                return false;
            }

            if (!reader.getValue("BossMusic", i, out metaData.mBossMusic))
            {
                return false;
            }

            // The duplicate check runs only after the whole row is parsed, so a column error in
            // the same row is reported first.
            if (mMetaDataMap.ContainsKey(metaData.mID))
            {
                Debug.LogError("meta data exist the same id :" + metaData.mID);
                return false;
            }

            mMetaDataMap.Add(metaData.mID, metaData);
        }

        Dump();

        return true;
    }

    int Count
    {
        get
        {
            return mMetaDataMap.Count;
        }
    }

    void Dump()
    {
        Debug.Log("ChapterMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
