/*
 * A level button inside a chapter layout. Init stores the level's SceneMetaData, shows the button
 * only when player data reports that chapter id as open, and lights one star object per star
 * earned. A click shows the shared SmallLevelDetail panel and passes it this level's data.
 */
using UnityEngine;
using System.Collections.Generic;

public class SmallLevelItem : MonoBehaviour {
    public UISprite mLevelIcon;
    public List<GameObject> mStarList;
    public eLevelType mLevelType;
    private SmallLevelDetail mLevelDetail;
    private SceneMetaData mMetaData;
    public int mID = -1;

    /// <summary>
    /// UILevelPanel.Instance must be assigned before this Awake runs, since every item caches the
    /// same detail panel from it.
    /// </summary>
    void Awake() {
        mLevelDetail = UILevelPanel.Instance.mSmallLevelDetail;
    }

    void OnDestroy() {
        mLevelDetail = null;
        mMetaData = null;
    }

    public void Init(SceneMetaData data) {
        mMetaData = data;
        mLevelIcon.name = "icon_" + data.mID;
        switch (mLevelType) {
            case eLevelType.Common:
                break;
            case eLevelType.Boss:
                break;
        }
        CheckLock();
        InitStar();
    }

    void InitStar() {
        ChapterInfo chapterInfo = PlayerDataManager.Instance.mPlayerData.GetChapterInfo(mMetaData.mID);
        if (null != chapterInfo) {
            // Stars are switched on from index 0, so mStarCount must not exceed the size of
            // mStarList; with no chapter info, every star keeps its prefab state.
            int max = chapterInfo.mStarCount;
            for (int i = 0; i < max; ++i) {
                mStarList[i].gameObject.SetActive(true);
            }
        }
    }

    void CheckLock() {
        if (!PlayerDataManager.Instance.mPlayerData.CheckChapterIsOpen(mMetaData.mID)) {
            gameObject.SetActive(false);
        } else {
            gameObject.SetActive(true);
        }
    }

    public void ClickItem() {
        if (!mLevelDetail.gameObject.activeSelf) {
            mLevelDetail.gameObject.SetActive(true);
        }
        mLevelDetail.Init(mMetaData);
    }
}
