/*
 * One day entry in the daily challenge list. It sets a per-day icon and compares the day with the
 * player's current daily ID and remaining tries to show it as won, playable or locked. It then
 * fills a grid with reward icons cloned from a prefab.
 */
using UnityEngine;

public class UIDailyItem : UIBaseItem
{
    public UIGrid mRewardGrid;
    public GameObject mWinFlag;
    public GameObject mLockFlag;
    public UIBaseItem mItemPrefab;

    public bool mIsLock = false;
    public void Init(int index ,Message_Login.DailyConfig info)
    {
        mIcon.spriteName = "UI_TY_Day_" + index;
        // Every item starts locked, and only the current day with tries left clears the flag
        // below; UIDailyPanel.EnterGame ignores locked items.
        mIsLock = true;
        int i = PlayerDataManager.Instance.mPlayerData.mDailyDataInfo.mCurrentID;
        // Earlier days count as won, and so does the current day once its try count is 0. Example:
        // current ID 3 with 0 tries marks days 1–3 won and days 4 and up locked.
        if ( index < i  ||(index == i && 0 == PlayerDataManager.Instance.mPlayerData.mDailyDataInfo.mTryCount))
        {
            mWinFlag.SetActive(true);
            mLockFlag.SetActive(false);
        }
        else if (index == i)
        {
            mWinFlag.SetActive(false);
            mLockFlag.SetActive(false);
            mIsLock = false;
        }
        else
        {
            mWinFlag.SetActive(false);
            mLockFlag.SetActive(true);
        }
        // 初始化reward
        for (int j = 0; j < info.RewardList.Count; j++)
        {
            
            GoodsMetaData data = GoodsMetaDataManager.Instance.GetMetaData(info.RewardList[j].mItemID );
            // A reward whose item ID has no metadata is skipped, so the grid can hold fewer icons
            // than the reward list.
            if (null == data)
            {
                continue;
            }
            UIBaseItem tmpItem = Instantiate(mItemPrefab) as UIBaseItem;
            GameObjectHelper.AddChild(mRewardGrid.transform, tmpItem.transform, true, true);
            tmpItem.mIcon.spriteName = data.mIcon;
            tmpItem.mNum.text = info.RewardList[j].mItemNum.ToString()
                ;
            tmpItem.gameObject.SetActive(true);
        }
        mRewardGrid.Reposition();
    }
}
