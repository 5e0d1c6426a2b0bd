/*
 * Daily challenge panel. Init shows the remaining try count and creates one UIDailyItem per daily
 * config, numbering them from 1. Clicking an unlocked item stores the pending scene and asks the
 * UI manager to enter a daily game. The static Instance is taken by the first panel to wake and
 * cleared on destroy.
 */
using UnityEngine;

public class UIDailyPanel : UIBasePanel
{
    public static UIDailyPanel Instance;
    public UIDailyItem mItemPrefab;
    public UIGrid mItemGrid;
    public UILabel mNote1;
    public UILabel mNote2;
    public UILabel mCount;
    void Awake()
    {
        if (null == Instance)
        {
            Instance = this;
        }
        mNote1.text = LocalizationHelper.GetValue("UI_MRYZ_tishi");
        mNote2.text = LocalizationHelper.GetValue("UI_MRYZ_tiaozhan");
    }

    public override void OnDisable()
    {
        // Items are destroyed on disable because Init runs again on every open and would otherwise
        // add a second set.
        for (int i = 0; i < mItemGrid.transform.childCount; i++)
        {
            Destroy(mItemGrid.transform.GetChild(i).gameObject);
        }
        base.OnDisable();
    }
    public override void OnDestroy()
    {
        Instance = null;

        base.OnDestroy();
    }

    public void Init()
    {
        mCount.text = PlayerDataManager.Instance.mPlayerData.mDailyDataInfo.mTryCount.ToString();
        for (int i = 0; i < PlayerDataManager.Instance.mPlayerData.mDailyInfoList.Count; i++)
        {
            UIDailyItem itemTmp = Instantiate(mItemPrefab) as UIDailyItem;
            GameObjectHelper.AddChild(mItemGrid.transform, itemTmp.transform, true, true);
            itemTmp.Init(i + 1, PlayerDataManager.Instance.mPlayerData.mDailyInfoList[i]);
            itemTmp.gameObject.SetActive(true);
        }
        mItemGrid.Reposition();
    }

    public void EnterGame(UIDailyItem item)
    {
        if (item.mIsLock)
        {
            return;
        }
        // The scene comes from the player's current daily info, not from the clicked item, which
        // only gates entry through its lock flag.
        AppContext.PendingOpenSceneID = PlayerDataManager.Instance.mPlayerData.GetCurrentDailyInfo().ScreenName;
        AppContext.IsUseLocalGameData = true;
        GlobalUIManager.Instance.C2S_EnterGame(eEnterGameType.Daily);
    }
}
