/*
 * Holds one scene row. Its three helpers each pick one entry from a layer list through
 * RandomHelper.RandomFromList.
 */
using System.Collections.Generic;

public class SceneMetaData
{
    public int mID;

    public int mChapterID;
    public string mName;
    public string mDescription;

    public string mIcon;

    public List<string> mBackground;

    public List<string> mScenery;

    public List<string> mProspect;

    public string mGround;


    public string mBuildModeling;

    public string mBuildMamaged;
    public float mBuildMamagedDelay;
    public string mBuildMamagedEffect;

    public string mBuildCollapse;
    public float mBuildCollapseDelay;
    public string mBuildCollapseEffect;

    public int mCostEnergy;

    public int mAwardID;

    public List<int> mGeneratorIDList;

    public List<int> mOpenedParam;

    public int mCameraPosition;

    public int mRatedTime;
    public int mFirStarScore;
    public int mSecStarScore;
    public int mThdStarScore;
    public int mMaxScore;
    public int mMaxGold;

    /// <summary>
    /// This id is a string, the same key type that MusicPathMetaDataManager.GetMetaData takes.
    /// </summary>
    public string mMusciID;
    public string mInfoImage;

    public List<int> mMonsterAppearanceId;

    public int mSceneExp;

    /// <summary>
    /// Each of these helpers passes one list field unchanged to RandomHelper.RandomFromList and
    /// returns that call's result. Nothing in this class fills mScenery, mProspect or mBackground.
    /// </summary>
    public string RandomScenery()
    {
        return RandomHelper.RandomFromList(mScenery);
    }

    public string RandomProspect()
    {
        return RandomHelper.RandomFromList(mProspect);
    }

    public string RandomBackground()
    {
        return RandomHelper.RandomFromList(mBackground);
    }
}
