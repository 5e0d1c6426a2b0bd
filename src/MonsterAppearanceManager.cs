/*
 * Loads the monster appearance table MetaData/MonsterAppearance into an id-keyed map held by one
 * eagerly created singleton. Init clears the map and reads every column of each row in a fixed
 * order. It stops with false on an empty table, at the first column that fails to read, or on a
 * repeated id. GetMetaData then returns a row by id, or null when the id is absent.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonsterAppearanceManager
{
    private const string META_DATA_FILE = "MetaData/MonsterAppearance";

    private static MonsterAppearanceManager mInstance = new MonsterAppearanceManager();

    /// <summary>
    /// Keyed by the ID column. Each id maps to exactly one row, because duplicates abort the load.
    /// </summary>
    private Dictionary<int, MonsterAppearance> mMetaDataMap = new Dictionary<int, MonsterAppearance>();

    public Dictionary<int, MonsterAppearance> MetaDataMap
    {
        get { return mMetaDataMap; }
    }

    private int Count
    {
        get { return mMetaDataMap.Count; }
    }

    public static MonsterAppearanceManager Instance
    {
        get { return mInstance; }
    }

    public void Clear()
    {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Returns null for an id not in the map.
    /// </summary>
    public MonsterAppearance GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
        return mMetaDataMap[id];
    }

    /// <summary>
    /// Calling it again replaces the previous contents. A failed call leaves in the map whatever
    /// rows were added before the failure.
    /// </summary>
    public bool Init()
    {
        Clear();

        TabTableReader tReader = new TabTableReader();
        if (!tReader.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }

        // GetLineCount below 1 means there are no data rows, which counts as a failed load.
        int lineCount = tReader.GetLineCount();
        if (lineCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int i = 0; i < lineCount; ++i)
        {
            MonsterAppearance data = new MonsterAppearance();

            if (!tReader.getValue("ID", i, out data.mID))
            {
                return false;
            }
            if (!tReader.getValue("MonsterIcon", i, out data.mMonsterIcon))
            {
                return false;
            }
            if (!tReader.getValue("Magnification", i, out data.mMagnification))
            {
                return false;
            }
            if (!tReader.getValue("ActionSpeed", i, out data.mActionSpeed))
            {
                return false;
            }
            if (!tReader.getValue("BirthEffect", i, out data.mBirthEffect))
            {
                return false;
            }
            if (!tReader.getValue("SoundEffect", i, out data.mSoundEffect))
            {
                return false;
            }
            // ZombieSize, StumpNode, HitSoundEffect and DEADSoundEffect are read into lists
            // through the list form of the reader's getValue.
            if (!tReader.getValue("ZombieSize", i, out data.mSize))
            {
                return false;
            }
            if (!tReader.getValue("Model", i, out data.mModel))
            {
                return false;
            }
            if (!tReader.getValue("ActionID", i, out data.mActionID))
            {
                return false;
            }
            if (!tReader.getValue("StumpNode", i, out data.mStumpNode))
            {
                return false;
            }
            if (!tReader.getValue("HitSoundEffect", i, out data.mHitSound))
            {
                return false;
            }
            // These lists back the random picks in MonsterAppearance, so each row must give at
            // least one entry.
            if (!tReader.getValue("DEADSoundEffect", i, out data.mDeadSoundList))
            {
                return false;
            }
            if (!tReader.getValue("Appearmusic", i, out data.mAppearSound))
            {
                return false;
            }
            if (!tReader.getValue("Dragmusic", i, out data.mDragSound))
            {
                return false;
            }
            if (!tReader.getValue("Fallmusic", i, out data.mFallSound))
            {
                return false;
            }
            if (!tReader.getValue("Bomb", i, out data.mBombEffect))
            {
                return false;
            }
            if (!tReader.getValue("SinkingItem", i, out data.mSinkingItem))
            {
                return false;
            }
            if (!tReader.getValue("DisplayEffect", i, out data.mDisplayEffect))
            {
                return false;
            }
            if (!tReader.getValue("DisplaySoundEffect", i, out data.mDisplaySoundEffect))
            {
                return false;
            }
            if (!tReader.getValue("EmissionEffect", i, out data.mEmissionEffect))
            {
                return false;
            }
            if (!tReader.getValue("HitEffect", i, out data.mHitEffect))
            {
                return false;
            }
            if (!tReader.getValue("BloodSize", i, out data.mBloodSize))
            {
                return false;
            }

            // A repeated ID logs the id and fails the load rather than overwriting the first row.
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
    /// Logs the number of distinct ids loaded.
    /// </summary>
    private void Dump()
    {
        Debug.Log("MonsterAppearance::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
