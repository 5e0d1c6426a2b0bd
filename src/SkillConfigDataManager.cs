/*
 * Loads the SkillConfig table into a two-level map, skill ID then skill level, served by a shared
 * static instance. Init clears the map and reads every column of each row into a new
 * SkillConfigData. It casts integer columns to the enums, localizes the name and lock text, and
 * parses the list columns. The first failed read or a repeated skill-and-level pair ends the load
 * with false, keeping the rows already filed. GetMetaData and GetMaxLevel only return data after
 * Init has filled the map.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能表数据管理
/// </summary>
public class SkillConfigDataManager {
    private const string META_DATA_FILE = "MetaData/SkillConfig";
    /// <summary>
    /// The outer key is SkillId and the inner key is SkillLevel; each inner dictionary holds every
    /// level row of one skill.
    /// </summary>
    private Dictionary<int, Dictionary<int, SkillConfigData>> mMetaDataMap = new Dictionary<int,Dictionary<int,SkillConfigData>>();

    public SkillConfigDataManager() {
    }

    private static SkillConfigDataManager mInstance = new SkillConfigDataManager();

    public Dictionary<int, Dictionary<int, SkillConfigData>> MetaDataMap {
        get {return mMetaDataMap;}
    }

    public static SkillConfigDataManager Instance {
        get { return mInstance; }
    }

    public void Clear() {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Null when the skill or that level is absent; the default asks for level 1.
    /// </summary>
    public SkillConfigData GetMetaData(int id, int level = 1) {
        if (!mMetaDataMap.ContainsKey(id)) {
            return null;
        }
        var metaDataMap = mMetaDataMap[id];
        if (!metaDataMap.ContainsKey(level))
        {
            return null;
        }

        return metaDataMap[level];
    }

    public bool Init() {
        // Clearing first lets Init run again without tripping the duplicate-level check on rows
        // from the previous load.
        Clear();

        TabTableReader reader = new TabTableReader();
        if (!reader.LoadFromFile(META_DATA_FILE)) {
            return false;
        }

        int nLineCount = reader.GetLineCount();
        if (nLineCount < 1) {
            // An empty table counts as failure, so a successful load always holds at least one
            // skill.
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int index = 0; index < nLineCount; ++index) {
            SkillConfigData data = new SkillConfigData();

            if (!reader.getValue("SkillId", index, out data.mSkillID)) {
                return false;
            }

            if (!reader.getValue("SkillName", index, out data.mSkillName)) {
                return false;
            }
            if (!reader.getValue("SkillLevel", index, out data.mSkillLevel))
            {
                return false;
            }

            // The Activation column fills mLimitLevel, which is used again at the end of the row
            // to format the lock description.
            if (!reader.getValue("Activation", index, out data.mLimitLevel))
            {
                return false;
            }

            // The table value is a localization key, and mSkillName gets its text.
            data.mSkillName = LocalizationHelper.GetValue(data.mSkillName);

            // Enum-typed fields are read into a local int and cast. The -1 start value is always
            // replaced, because getValue fills it as an out argument. The casts do not check
            // range, so a number with no named member is stored as is.
            int consumptionType = -1;
            if (!reader.getValue("ConsumptionType", index, out consumptionType)) {
                return false;
            }
            data.mConsumptionType = (SkillConfigData.eConsumptionType)consumptionType;
            if (!reader.getValue("Virusesvalue", index, out data.mVirusesNum)) {
                return false;
            }

            int iMoneyType = -1;
            if (!reader.getValue("MoneyType", index, out iMoneyType)) {
                return false;
            }
            data.mMoneyType = (eMoneyType)iMoneyType;
            if (!reader.getValue("cost", index, out data.mConsumption)) {
                return false;
            }

            // BossType is read as a bool, using the table reader's text-to-bool rules.
            if (!reader.getValue("BossType", index, out data.mBossType)) {
                return false;
            }

            int activeSkill = -1;
            if (!reader.getValue("ActiveSkill", index, out activeSkill)) {
                return false;
            }
            data.mActiveSkill = (SkillConfigData.eSkillForm)activeSkill;
            if (!reader.getValue("PassiveConditions", index, out data.mPassiveConditions)) {
                return false;
            }

            int skillType = -1;
            if (!reader.getValue("SkillType", index, out skillType)) {
                return false;
            }
            data.mSkillType = (SkillConfigData.eSkillType)skillType;
            if (!reader.getValue("SkillClass", index, out data.mSkillClass))
            {
                return false;
            }

            if (!reader.getValue("Parameter_1", index, out data.mParameter_1)) {
                return false;
            }
            if (!reader.getValue("Parameter_2", index, out data.mParameter_2)) {
                return false;
            }
            if (!reader.getValue("Parameter_3", index, out data.mParameter_3)) {
                return false;
            }
            if (!reader.getValue("Parameter_4", index, out data.mParameter_4)) {
                return false;
            }
            if (!reader.getValue("Parameter_5", index, out data.mParameter_5)) {
                return false;
            }
            // These four probabilities feed RandomHitEffect. The first three are cumulative slices
            // of one random draw, and they are compared to it only when the draw falls below
            // HitProbality.
            if (!reader.getValue("SnapeBackProbality", index, out data.mSnapeBackProbality)) {
                return false;
            }
            if (!reader.getValue("repelProbality", index, out data.mRepelProbality)) {
                return false;
            }
            if (!reader.getValue("downProbality", index, out data.mDownProbality)) {
                return false;
            }
            if (!reader.getValue("HitProbality", index, out data.mHitProbality))
            {
                return false;
            }
            if (!reader.getValue("SkillDuration", index, out data.mSkillDuration)) {
                return false;
            }
            if (!reader.getValue("DelayTime", index, out data.mHurtDelayTime))
            {
                return false;
            }
            if (!reader.getValue("SkillHurt", index, out data.mSkillHurt)) {
                return false;
            }
            if (!reader.getValue("CoolDown", index, out data.mCoolDown)) {
                return false;
            }

            int cd = -1;
            if (!reader.getValue("CoolDownType", index, out cd)) {
                return false;
            }
            data.mCDType = (SkillConfigData.eCDType)cd;
            int buffTarget = -1;
            if (!reader.getValue("BuffTargetType", index, out buffTarget)) {
                return false;
            }
            data.mBuffTargetType = (SkillConfigData.eBuffTargetType)buffTarget;
            if (!reader.getValue("BuffId", index, out data.mBuffId)) {
                return false;
            }
            if (!reader.getValue("Skillcount", index, out data.mSkillCount)) {
                return false;
            }
            if (!reader.getValue("IntervalTime", index, out data.mIntervalTime)) {
                return false;
            }
            // Coordinate is read into a List<float> by the reader's list overload.
            if (!reader.getValue("Coordinate", index, out data.mCoordinate)) {
                return false;
            }

            int death = -1;
            if (!reader.getValue("Death", index, out death)) {
                return false;
            }
            data.mDeath = (SkillConfigData.eDeathState)death;
            if (!reader.getValue("ForceY", index, out data.mForceY))
            {
                return false;
            }
            if (!reader.getValue("HurtEffect", index, out data.mHurtEffect)) {
                return false;
            }
            // The DeathEfface and DeathEffaceTime columns fill mDeadEffect and mDeadEffectTime.
            if (!reader.getValue("DeathEfface", index, out data.mDeadEffect)) {
                return false;
            }
            if (!reader.getValue("DeathEffaceTime", index, out data.mDeadEffectTime)) {
                return false;
            }
            if (!reader.getValue("BrokenProbability", index, out data.mBrokenProbability))
            {
                return false;
            }
            if (!reader.getValue("HeadPercent", index, out data.mHeadHitProbability))
            {
                return false;
            }
            if (!reader.getValue("CameraShakeId", index, out data.mCameraShakeID))
            {
                return false;
            }
            int eShakeType = -1;
            if (!reader.getValue("CameraShakeType", index, out eShakeType))
            {
                return false;
            }
            data.mShakeCameraType = (SkillConfigData.eShakeType)eShakeType;
            if (!reader.getValue("VirusesRate", index, out data.mVirusesRate))
            {
                return false;
            }
            if (!reader.getValue("SkillHurtRate", index, out data.mSkillHurtRate))
            {
                return false;
            }
            // The AttackType column is read as a bool into mIsHaveBallistic.
            if (!reader.getValue("AttackType", index, out data.mIsHaveBallistic)) {
                return false;
            }
            if (!reader.getValue("BulletPath", index, out data.mBulletPath)) {
                return false;
            }
            if (!reader.getValue("FireEffect", index, out data.mFireEffect)) {
                return false;
            }
            if (!reader.getValue("AttackEffect", index, out data.mAttackEffect)) {
                return false;
            }
            if (!reader.getValue("LockDesc", index, out data.mLockDesc))
            {
                return false;
            }
            // LockDesc is a key whose localized text is then used as a format string with
            // mLimitLevel as {0}. For text "Unlocks at level {0}" and Activation 10, the result is
            // "Unlocks at level 10". A placeholder index above 0 makes string.Format throw
            // FormatException, which Init does not catch.
            data.mLockDesc = LocalizationHelper.GetValue(data.mLockDesc);
            data.mLockDesc = string.Format(data.mLockDesc, data.mLimitLevel);
            // Attribute and AttributeIcon become lists of ints and strings; nothing here checks
            // that the two have the same length.
            if (!reader.getValue("Attribute", index, out data.mSkillProp)) {
                return false;
            }
            if (!reader.getValue("AttributeIcon", index, out data.mSkillPropIcon)) {
                return false;
            }

            // A known skill gets this level added to its inner map. A repeated level, such as a
            // second row for skill 3 level 2, logs an error and fails the load.
            if (mMetaDataMap.ContainsKey(data.mSkillID))
            {
                var metaDataMap = mMetaDataMap[data.mSkillID];
                if (metaDataMap.ContainsKey(data.mSkillLevel))
                {
                    Debug.LogError("meta data exist the same level :" + data.mSkillLevel);
                    return false;
                }
                metaDataMap.Add(data.mSkillLevel, data);
            }
            else
            {
                // This is the first row for this skill ID, so a new inner map holding only this
                // level is filed under the ID.
                Dictionary<int, SkillConfigData> map = new Dictionary<int, SkillConfigData>();
                if (map.ContainsKey(data.mSkillLevel))
                {
                    Debug.LogError("meta data exist the same level :" + data.mSkillLevel);
                    return false;
                }
                map.Add(data.mSkillLevel, data);
                mMetaDataMap.Add(data.mSkillID, map);
            }
        }

        Dump();
        return true;
    }

    /// <summary>
    /// Counts skill IDs, not rows, so Dump reports how many distinct skills were loaded.
    /// </summary>
    private int Count {
        get { return mMetaDataMap.Count; }
    }

    private void Dump() {
        Debug.Log("SkillConfigDataManager::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }

    /// <summary>
    /// Returns how many levels are stored for the skill, not the largest level key. Levels 1, 2 and
    /// 3 give 3, and levels 1, 2 and 5 also give 3. An unknown skill gives 0.
    /// </summary>
    public int GetMaxLevel(int nSkillID)
    {
        if (!mMetaDataMap.ContainsKey(nSkillID))
        {
            return 0;
        }
        int nMaxLevel = 0;
        Dictionary<int, SkillConfigData> sa = mMetaDataMap[nSkillID];
        if (sa != null)
        {
            nMaxLevel = sa.Count;
        }
        return nMaxLevel;
    }
}
