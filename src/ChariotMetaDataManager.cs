/*
 * Loads chariot data from MetaData/ChariotMetaData into a two-level map, keyed first by chariot ID
 * and then by level, behind one shared instance. Init files each parsed row under its ID, creating
 * the inner level map the first time that ID appears. A repeated ID-and-level pair or a failed
 * column ends the load with false. GetMetaData walks both levels and returns null if either key is
 * missing.
 */
using System.Collections.Generic;
using UnityEngine;
public class ChariotMetaDataManager
{
    const string META_DATA_FILE = @"MetaData/ChariotMetaData";
    private Dictionary<int, Dictionary<int, ChariotMetaData>> mMetaDataMap 
        = new Dictionary<int, Dictionary<int, ChariotMetaData>>();

    private static ChariotMetaDataManager mInstance = new ChariotMetaDataManager();
    public Dictionary<int, Dictionary<int, ChariotMetaData>> MetaDataMap { get { return mMetaDataMap; } }
    public static ChariotMetaDataManager Instance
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
    /// level defaults to 1, so GetMetaData(3) and GetMetaData(3, 1) give the same row. An ID loaded
    /// only at levels 2 and above returns null here.
    /// </summary>
    public ChariotMetaData GetMetaData(int id,int level=1)
    {        
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
        var levelmap=mMetaDataMap[id];
        if (!levelmap.ContainsKey(level))
        {
            return null;
        }
        return levelmap[level];
    }

    public bool Init()
    {
        Clear();
        TabTableReader reader = new TabTableReader();

        if (!reader.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }

        int nCount = reader.GetLineCount();


        if (nCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int index = 0; index < nCount; ++index)
        {
            ChariotMetaData data=new ChariotMetaData();
            
            if (!reader.getValue("ID", index, out data.mID))
                return false;
            if (!reader.getValue("Level", index, out data.mLevel))
                return false;
            if (!reader.getValue("Experience", index, out data.mExperience))
                return false;
            if (!reader.getValue("Blood", index, out data.mBlood))
                return false;            
            if (!reader.getValue("Defense", index, out data.mDefense))
                return false;
            if (!reader.getValue("Rolenumber", index, out data.mRolenumber))
                return false;
            if (!reader.getValue("Viralupper", index, out data.mViralupper))
                return false;

            // Modelblood50 and Effectblood50 fill the half-health fields, and Modelblood0 and
            // Effectblood0 fill the zero-health ones.
            if (!reader.getValue("Modelblood100", index, out data.mModelBlood100))
                return false;
            if (!reader.getValue("Modelblood50", index, out data.mModelBlood50))
                return false;
              
            if (!reader.getValue("Effectblood50", index, out data.mEffectBlood50))
                return false;
            if (!reader.getValue("Modelblood0", index, out data.mModelBlood0))
                return false;            
            if (!reader.getValue("Effectblood0", index, out data.mEffectBlood0))
                return false;
            // CarMamagedDelay feeds the half-health effect delay and CarCollapseDelay the
            // zero-health one.
            if (!reader.getValue("CarMamagedDelay", index, out data.mEffectDelay50))
                return false;
            if (!reader.getValue("CarCollapseDelay", index, out data.mEffectDelay0))
                return false;

          
            //idlevel 对应
            if (mMetaDataMap.ContainsKey(data.mID))
            {
                //level对应
                Dictionary<int, ChariotMetaData> levelmap = mMetaDataMap[data.mID];
                // Rows may share an ID as long as each level appears only once under it. A second
                // row with the same ID and level fails the load.
                if (levelmap.ContainsKey(data.mLevel))
                {
                    Debug.LogError("meta data exist the same level :" + data.mLevel);
                    return false;
                }
                levelmap.Add(data.mLevel, data);
            }
            else{
                // The first row for an ID creates that ID's level map, and the map is added to
                // mMetaDataMap only after the row is in it.
                Dictionary<int, ChariotMetaData> levelmap = new Dictionary<int, ChariotMetaData>();
                if (levelmap.ContainsKey(data.mLevel))
                {
                    Debug.LogError("meta data exist the same level :" + data.mLevel);
                    return false;
                }
                levelmap.Add(data.mLevel, data);
                mMetaDataMap.Add(data.mID, levelmap);
            }         
        }
        Dump();
        return true;
    }

    /// <summary>
    /// Counts distinct chariot IDs, not rows. For example, three rows covering ID 5 at levels 1 and
    /// 2 and ID 6 at level 1 make Dump report 2.
    /// </summary>
    private int Count { get { return mMetaDataMap.Count; } }

    private void Dump()
    {
        Debug.Log("ChariotMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
