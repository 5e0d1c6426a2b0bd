/*
 * Loads the animation table from MetaData/AnimationMetaData into a map keyed by row ID and serves
 * lookups from it through one shared instance. Init must run before GetMetaData can return
 * anything. It clears the map, reads each row through TabTableReader into a new AnimationMetaData,
 * and returns false at the first column that fails to read or at a repeated ID. Rows added before
 * such a failure stay in the map, so a false result leaves a partial table behind.
 */
using System.Collections.Generic;
using UnityEngine;
public class AnimationMetaDataManager
{
    const string META_DATA_FILE = @"MetaData/AnimationMetaData";
    private Dictionary<int, AnimationMetaData> mMetaDataMap = new Dictionary<int, AnimationMetaData>();

    private static AnimationMetaDataManager mInstance = new AnimationMetaDataManager();
    public Dictionary<int, AnimationMetaData> MetaDataMap { get { return mMetaDataMap; } }
    public static AnimationMetaDataManager Instance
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
    /// <summary>
    /// Returns null for any ID that Init did not load, which includes every ID before Init has run.
    /// </summary>
    public AnimationMetaData GetMetaData(int id)
    {        
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
        return mMetaDataMap[id];
    }

    public bool Init()
    {
        // Clearing first lets a second Init call rebuild the map instead of failing the
        // duplicate-ID check on IDs it already holds.
        Clear();
        TabTableReader reader = new TabTableReader();

        if (!reader.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }

        int nCount = reader.GetLineCount();


        // A file that loads but has no data lines counts as a failed load.
        if (nCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int index = 0; index < nCount; ++index)
        {
            AnimationMetaData data=new AnimationMetaData();
            
            // Columns are read by name, so a column that is missing or fails to parse in any row
            // ends the whole load at that row.
            if (!reader.getValue("ID", index, out data.mID))
                return false;
            if (!reader.getValue("Stand", index, out data.mStand))
                return false;
            if (!reader.getValue("Born", index, out data.mBorn))
                return false;
            if (!reader.getValue("Move", index, out data.mMove))
                return false;
            if (!reader.getValue("Attack", index, out data.mAttack))
                return false;
            if (!reader.getValue("Skill", index, out data.mSkill))
                return false;            
            if (!reader.getValue("Hitted", index, out data.mHitted))
                return false;
            if (!reader.getValue("HitDownForward", index, out data.mHitDownForward))
                return false;
            if (!reader.getValue("HitDownBack", index, out data.mHitDownBack))
                return false;
            if (!reader.getValue("HitBack", index, out data.mHitBack))
                return false;
            if (!reader.getValue("FallLie", index, out data.mFallLie))
                return false;
            if (!reader.getValue("FallLay", index, out data.mFallLay))
                return false;
            if (!reader.getValue("Fall", index, out data.mFall))
                return false;
            if (!reader.getValue("StandUp", index, out data.mStandUp))
                return false;
            if (!reader.getValue("ClimbUp", index, out data.mClimbUp))
                return false;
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

    private int Count { get { return mMetaDataMap.Count; } }

    private void Dump()
    {
        Debug.Log("AnimationMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
