/*
 * Loads the SkillEffectMetaData tab table into a singleton dictionary of per-skill presentation
 * records keyed by ID: an animation, a source effect, a target effect and a sound, each with a
 * delay. String columns pass through LocalizationHelper.GetValue as they are read, so the stored
 * text is that lookup's result rather than the raw cell. Init must succeed before GetMetaData
 * finds anything, and missing IDs return null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each name field is paired with the delay that follows it, and mIsLoop is kept as an int from the
/// IsLoop column.
/// </summary>
public class SkillEffectMetaData
{
    public int mID;
    public string mName;
    public string mAnimation;
    public float mAnimationDelay;
    public int mIsLoop;
    public string mSrcEffect;
    public float mSrcEffectDelay;
    public string mTargetEffect;
    public float mTargetEffectDelay;
    public string mSound;
    public float mSoundDelay;
}

public class SkillEffectMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/SkillEffectMetaData";
    private Dictionary<int, SkillEffectMetaData> mMetaDataMap = new Dictionary<int, SkillEffectMetaData>();
    /// <summary>
    /// Returns the live dictionary, so changes made through it are seen by GetMetaData.
    /// </summary>
    public Dictionary<int, SkillEffectMetaData> MetaDataMap
    {
        get
        {
            return mMetaDataMap;
        }
    }

    private static SkillEffectMetaDataManager mInstance = new SkillEffectMetaDataManager();
    public static SkillEffectMetaDataManager Instance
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
    /// Checks the key first, so a missing ID returns null instead of throwing.
    /// </summary>
    public SkillEffectMetaData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }

        return mMetaDataMap[id];
    }

    /// <summary>
    /// Reads the columns of each row in a fixed order and returns false at the first missing cell,
    /// on an empty table or on a repeated ID. Clear runs first, so a failed load leaves only the
    /// earlier rows.
    /// </summary>
    public bool Init()
    {
        Clear();

        TabTableReader aTabTable = new TabTableReader();
		if(!aTabTable.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }
        
        int nLineCount = aTabTable.GetLineCount();
		if(nLineCount < 1)
        {
			Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }
        
        for(int i = 0; i < nLineCount; i++)
        {
			SkillEffectMetaData aMetaData = new SkillEffectMetaData();

            if (!aTabTable.getValue("ID", i, out aMetaData.mID))
            {
                return false;
            }

            if (!aTabTable.getValue("Name", i, out aMetaData.mName))
            {
                return false;
            }
            // Replaces the raw Name cell with its localized value, and Animation, SrcEffect,
            // TargetEffect and Sound do the same below.
            aMetaData.mName = LocalizationHelper.GetValue(aMetaData.mName);

            if (!aTabTable.getValue("Animation", i, out aMetaData.mAnimation))
            {
                return false;
            }
            aMetaData.mAnimation = LocalizationHelper.GetValue(aMetaData.mAnimation);
            if(!aTabTable.getValue("AnimationDelay", i, out aMetaData.mAnimationDelay))
            {
                return false;
            }

			// IsLoop and the delay columns are read as numbers and are not localized.
			if (!aTabTable.getValue("IsLoop", i, out aMetaData.mIsLoop))
			{
				return false;
			}
			
            if (!aTabTable.getValue("SrcEffect", i, out aMetaData.mSrcEffect))
            {
                return false;
            }
            aMetaData.mSrcEffect = LocalizationHelper.GetValue(aMetaData.mSrcEffect);
            if (!aTabTable.getValue("SrcEffectDelay", i, out aMetaData.mSrcEffectDelay))
            {
                return false;
            }

            if (!aTabTable.getValue("TargetEffect", i, out aMetaData.mTargetEffect))
            {
                return false;
            }
            aMetaData.mTargetEffect = LocalizationHelper.GetValue(aMetaData.mTargetEffect);
            if (!aTabTable.getValue("TargetEffectDelay", i, out aMetaData.mTargetEffectDelay))
            {
                return false;
            }

            if (!aTabTable.getValue("Sound", i, out aMetaData.mSound))
            {
                return false;
            }
            aMetaData.mSound = LocalizationHelper.GetValue(aMetaData.mSound);
            if (!aTabTable.getValue("SoundDelay", i, out aMetaData.mSoundDelay))
            {
                return false;
            }			
			
            // A repeated ID aborts the whole load rather than replacing the earlier entry.
            if (mMetaDataMap.ContainsKey(aMetaData.mID))
            {
                Debug.LogError("meta data exist the same id :" + aMetaData.mID);
                return false;
            }
            else
            {
                mMetaDataMap.Add(aMetaData.mID, aMetaData);
            }
        }
        Dump();
        return true;
    }

    private int Count
    {
        get
        {
            return mMetaDataMap.Count;
        }
    }

    /// <summary>
    /// Logs only the loaded row count, after a complete load.
    /// </summary>
    private void Dump()
    {
        Debug.Log("SkillEffectMetaDataManager::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
