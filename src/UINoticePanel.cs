/*
 * Notice panel that lists one item per notice in player data and shows the chosen notice's body in
 * a scrollable label. The first item created is selected automatically. Hiding destroys the panel
 * instead of deactivating it.
 */
using UnityEngine;

public class UINoticePanel : UIBasePanel
{
    public UINoticeItem mItemPrefab;
    public UIGrid mGrid;
    // 公告内容
    public UILabel mContent;
    public UIScrollView mContentScroll;
    UINoticeItem mCurrentItem;
    public void Init()
    {
        CreateItem();
    }
    public void OnItemClick(UINoticeItem item)
    {
        // Clicking the selected item again does nothing, so its content and scroll position stay
        // as they are.
        if (item == mCurrentItem)
        {
            return;
        }
        if (null != mCurrentItem)
        {
            mCurrentItem.OnChoose(false);
        }
        mCurrentItem = item;
        mCurrentItem.OnChoose(true);
        mContent.text = mCurrentItem.mContent;
        // On each change of selection, the content scroll view springs to a fixed local position
        // at strength 100.
        SpringPanel.Begin(mContentScroll.gameObject, new Vector3(160.0f, -40.0f, 0),100);
    }
    void CreateItem()
    {
        for (int i = 0; i < PlayerDataManager.Instance.mPlayerData.mNoticeList.Count; i++)
        {
            
            UINoticeItem itemTmp =Instantiate(mItemPrefab) as UINoticeItem;
            GameObjectHelper.AddChild(mGrid.transform, itemTmp.transform, true, true);
            itemTmp.mName.text = PlayerDataManager.Instance.mPlayerData.mNoticeList[i].mTitle;
            itemTmp.mContent = PlayerDataManager.Instance.mPlayerData.mNoticeList[i].mContent;
            itemTmp.gameObject.SetActive(true);
            // Only the first notice is auto-selected, since mCurrentItem is set from then on.
            if (null==mCurrentItem)
            {
                OnItemClick(itemTmp);
            }
        }
        mGrid.Reposition();
    }
    // 关闭活动界面
    public override void HidePanel()
    {
        Destroy(gameObject);
    }
}
