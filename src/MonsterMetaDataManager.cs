/*
 * Loads the monster table MetaData/Monster into an id-keyed map held by one eagerly created
 * singleton. Init clears the map and reads each row's columns in order. It localizes the name and
 * converts the four type columns to their enums. It fails on an empty table, at the first
 * unreadable column, or on a repeated id. GetMetaData returns a loaded row or null.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonsterMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/Monster";

    private static MonsterMetaDataManager mInstance = new MonsterMetaDataManager();

    /// <summary>
    /// Holds one row per ID. A repeated ID stops the load, so lookups never see two rows for one
    /// id.
    /// </summary>
    private Dictionary<int, MonsterMetaData> mMetaDataMap = new Dictionary<int, MonsterMetaData>();

    public Dictionary<int, MonsterMetaData> MetaDataMap
    {
        get { return mMetaDataMap; }
    }

    private int Count
    {
        get { return mMetaDataMap.Count; }
    }

    public static MonsterMetaDataManager Instance
    {
        get { return mInstance; }
    }

    public void Clear()
    {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Returns null for an id not in the map, with no exception.
    /// </summary>
    public MonsterMetaData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
        return mMetaDataMap[id];
    }

    /// <summary>
    /// Returns false on failure with earlier rows still in the map, so a caller that ignores the
    /// result can see a partial table.
    /// </summary>
    public bool Init()
    {
        Clear();

        TabTableReader tReader = new TabTableReader();
        if (!tReader.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }

        // Fewer than one line means an empty table, which is logged as an error and treated as
        // failure.
        int lineCount = tReader.GetLineCount();
        if (lineCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int i = 0; i < lineCount; ++i)
        {
            MonsterMetaData data = new MonsterMetaData();

            if (!tReader.getValue("ID", i, out data.mID))
            {
                return false;
            }
            if (!tReader.getValue("Name", i, out data.mName))
            {
                return false;
            }
            // The Name cell holds a localization key. The localized text replaces it here, so
            // mName holds display text.
            data.mName = LocalizationHelper.GetValue(data.mName);
            if (!tReader.getValue("ID", i, out data.mLevel))
            {
                return false;
            }

            // type starts at -1 but is always overwritten through the out parameter. The cast
            // keeps any integer, even one with no named member, such as 2.
            int type = -1;
            if (!tReader.getValue("Type", i, out type))
            {
                return false;
            }
            data.mMonsterType = (MonsterMetaData.eMonsterType)type;

            int birthType = -1;
            if (!tReader.getValue("BirthType", i, out birthType))
            {
                return false;
            }
            data.mBirthType = (MonsterMetaData.eBirthType)birthType;

            int moveType = -1;
            if (!tReader.getValue("MoveType", i, out moveType))
            {
                return false;
            }
            data.mMoveType = (MonsterMetaData.eMoveType)moveType;

            if (!tReader.getValue("Sex", i, out data.mSex))
            {
                return false;
            }
            // Hp through MoveSpeed are numeric stats read as floats. A cell the reader can't parse
            // fails the whole load.
            if (!tReader.getValue("Hp", i, out data.mHP))
            {
                return false;
            }
            if (!tReader.getValue("Attack", i, out data.mAttack))
            {
                return false;
            }
            if (!tReader.getValue("Ac", i, out data.mAc))
            {
                return false;
            }
            if (!tReader.getValue("AttackSpeed", i, out data.mAttackSpeed))
            {
                return false;
            }
            if (!tReader.getValue("MoveSpeed", i, out data.mMoveSpeed))
            {
                return false;
            }
            if (!tReader.getValue("SkillId", i, out data.mSkillID))
            {
                return false;
            }
            if (!tReader.getValue("SkillValue", i, out data.mSkillValue))
            {
                return false;
            }

            if (!tReader.getValue("SnapeBack", i, out data.mCanSnapeBack))
            {
                return false;
            }
            if (!tReader.getValue("Down", i, out data.mCanDown))
            {
                return false;
            }
            if (!tReader.getValue("Repel", i, out data.mCanRepel))
            {
                return false;
            }
            if (!tReader.getValue("HitAttack", i, out data.mCanHitAttack))
            {
                return false;
            }
            if (!tReader.getValue("Haul", i, out data.mCanHaul))
            {
                return false;
            }

            if (!tReader.getValue("GuardRange", i, out data.mGuardRange))
            {
                return false;
            }
            if (!tReader.getValue("HardStraightTime", i, out data.mHardStraightTime))
            {
                return false;
            }
            if (!tReader.getValue("PictureID", i, out data.mPictureID))
            {
                return false;
            }
            if (!tReader.getValue("AiId", i, out data.mAIID))
            {
                return false;
            }
            if (!tReader.getValue("AttackId", i, out data.mNormalAttackID))
            {
                return false;
            }
            // The VirusCost column fills mViral. The two names differ, so search by column name
            // when tracing this value.
            if (!tReader.getValue("VirusCost", i, out data.mViral))
            {
                return false;
            }
            // ChangePicture is kept as the raw string; unlike Name, it is not localized.
            if (!tReader.getValue("ChangePicture", i, out data.mChangePicture))
            {
                return false;
            }

            int zombieType = -1;
            if (!tReader.getValue("ZombieType", i, out zombieType))
            {
                return false;
            }
            // Uses the same unchecked cast as the other type columns.
            data.mZombieType = (MonsterMetaData.eZombieType)zombieType;

            if (!tReader.getValue("SinkingSpeed", i, out data.mSinkingSpeed))
            {
                return false;
            }
            // The three death-falling columns fill mSmallVirus, mBigVirus and mVirusRate.
            if (!tReader.getValue("DeathFallingSmallVirus", i, out data.mSmallVirus))
            {
                return false;
            }
            if (!tReader.getValue("DeathFallingBigVirus", i, out data.mBigVirus))
            {
                return false;
            }

            if (!tReader.getValue("DeathFallingRate", i, out data.mVirusRate))
            {
                return false;
            }

            // A repeated ID logs an error and fails the load instead of replacing the first row.
            if (mMetaDataMap.ContainsKey(data.mID))
            {
                Debug.LogError("meta data exist the same id :" + data.mID);
                return false;
            }
            mMetaDataMap.Add(data.mID, data);
        }

        Dump();
        return true;
    }

    /// <summary>
    /// Logs how many distinct monster ids were loaded.
    /// </summary>
    private void Dump()
    {
        Debug.Log("MonsterMetaDataManager::Dump()");
        Debug.Log(string.Format("{0} Monster meta data has been loaded:", Count));
    }
}
