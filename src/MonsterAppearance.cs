/*
 * Holds one row of the monster appearance table, filled by MonsterAppearanceManager. Its two
 * properties pick a random sound on each read.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonsterAppearance
{
    public int mID;
    public string mMonsterIcon;
    public float mMagnification;
    public float mActionSpeed;
    public string mBirthEffect;
    public string mSoundEffect;
    public List<float> mSize;
    public string mModel;
    public int mActionID;
    public List<string> mStumpNode;
    public List<string> mHitSound;
    public List<string> mDeadSoundList;
    public string mAppearSound;
    public string mDragSound;
    public string mFallSound;
    public string mBombEffect;
    public string mSinkingItem;
    public string mDisplayEffect;
    public string mDisplaySoundEffect;
    public string mEmissionEffect;
    public string mHitEffect;
    public float mBloodSize;

    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so any index from 0 to Count - 1 can
    /// come back. The list needs at least one entry, because with an empty list index 0 throws.
    /// </summary>
    public string mSkillHitSound
    {
        get { return mHitSound[Random.Range(0, mHitSound.Count)]; }
    }

    public string mDeadSound
    {
        get { return mDeadSoundList[Random.Range(0, mDeadSoundList.Count)]; }
    }
}
