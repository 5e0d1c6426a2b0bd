/*
 * Lists the help entries for one help type, reusing existing grid children as a pool, and
 * reactivates the global animator object when hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHelpPanel : UIBasePanel {

    public UIGrid mGrid;
    public UIHelpItem mItem;

    private List<HelpMetaData> mDataList;

    public void Init(eHelpType type) {
        mDataList = HelpMetaDataManager.Instance.GetHelpDataByType(type);
        Create();
    }

    private void Create() {
        int childCount = mGrid.transform.childCount;
        UIHelpItem item = null;
        // Every child is hidden first, then children are reused in order and new ones created for
        // any extra entries. With 3 children and 5 entries, 3 are reused and 2 created; with 2
        // entries, the third stays hidden.
        for (int i = 0; i < childCount; ++i) {
            mGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < mDataList.Count; ++i) {
            if (i < childCount) {
                item = mGrid.transform.GetChild(i).GetComponent<UIHelpItem>();
            } else {
                item = Instantiate(mItem) as UIHelpItem;
                GameObjectHelper.AddChild(mGrid.transform, item.transform);
            }

            item.Init(mDataList[i]);
            item.gameObject.SetActive(true);
        }
        mGrid.Reposition();

        // Springs the grid's parent back to the origin, so a reopened list starts from its initial
        // scroll position.
        SpringPanel.Begin(mGrid.transform.parent.gameObject, Vector3.zero, 80);
    }

    public override void HidePanel() {
        if (null != GlobalUIManager.Instance.mAnimatorObj) {
            GlobalUIManager.Instance.mAnimatorObj.SetActive(true);
        }
        base.HidePanel();
    }
}
