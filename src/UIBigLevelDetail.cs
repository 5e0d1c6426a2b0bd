/*
 * Builds the level map for the pending chapter. It instantiates the chapter's layout prefab under
 * this panel, pairs each SmallLevelItem in it with the chapter's level data by position, and sets
 * the title from chapter metadata. Enabling or destroying the panel destroys the layout it
 * created.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIBigLevelDetail : UIBasePanel {

    const string Path = "UI/UILevel/LevelModel_";

    public GameObject mHelpPanel;

    private Transform mTrans;
    private UILabel mTitle;

    public void Init() {
        // The chapter id is appended to the path, so chapter 3 loads "UI/UILevel/LevelModel_3".
        mTrans = GameObjectHelper.Create<Transform>(Path + AppContext.PendingOpenChapterID);
        if (null == mTrans) {
            Debug.LogError("Fail to SetUp Level");
            return;
        }
        mTitle = mTrans.FindChild("title").GetComponent<UILabel>();

        mTrans.parent = transform;
        mTrans.localPosition = Vector3.zero;
        mTrans.localScale = Vector3.one;

        List<SceneMetaData> levelData = ChapterMetaDataManager.Instance.GetSmallLevelById(AppContext.PendingOpenChapterID);
        SmallLevelItem[] items = mTrans.GetComponentsInChildren<SmallLevelItem>();
        // Items and data are matched by index, so a count mismatch stops before any item is
        // initialised; the layout stays parented and the title is left unset.
        if (levelData.Count != items.Length) {
            Debug.LogError("检测小关卡数量与配置表是否匹配");
            return;
        }
        for (int i = 0; i < items.Length; ++i) {
            items[i].Init(levelData[i]);
        }

        ChapterMetaData data = ChapterMetaDataManager.Instance.GetMetaData(AppContext.PendingOpenChapterID);
        mTitle.text = data.mName;
    }

    public void ShowHelpPanel() {
        mHelpPanel.SetActive(true);
    }

    public void HideHelpPanel() {
        mHelpPanel.SetActive(false);
    }

    public override void OnEnable() {
        base.OnEnable();
        if (null != mTrans) {
            Destroy(mTrans.gameObject);
        }
    }

    public override void OnDestroy() {
        base.OnDestroy();
        if (null != mTrans) {
            Destroy(mTrans.gameObject);
        }
        mTrans = null;
    }
}
