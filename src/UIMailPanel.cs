/*
 * Lists the player's mails, shows the selected one's sender, title, body and attachments, and
 * requests attachment rewards from the server. Init takes the player's mail list, refreshes the
 * header and buttons through InitData, then builds rows in CreateMail. Clicking a row goes through
 * OnClickEvent, which updates FreshInfo and builds attachment icons in CreateIcon. Rows and icons
 * are pooled: existing grid children are hidden and reused before new ones are instantiated.
 * Reward requests keep their mail IDs in mDelMailList for S2C_GetReward, and HidePanel drops read
 * mails without attachments before saving the list.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIMailPanel : UIBasePanel {

    public const string PLAYER_UPGRADE_PANEL_PATH = "UI/MainUI/UIMailPanel";
    public static UIMailPanel Instance;

    public UIMailItem mMailItem;                    //邮件item
    public UIIconItem mIconItem;                    //物品item

    public UIGrid mMailGrid;                        //邮件列表
    public UIGrid mIconGrid;                        //物品列表
    public UIScrollView mIconScrollView;
    public UILabel mTotalCount;                     //邮件总数
    public UILabel mSenderName;                     //发件人名称
    public UILabel mTitle;                          //邮件标题
    public UILabel mContent;                        //邮件内容
    public GameObject mMoreSprite;                  //更多物品的标识

    public UIButton mGetRewardBtn;                  //领取当前邮件奖励按钮 
    public UIButton mGetAllRewardBtn;               //全部领取

    /// <summary>
    /// Currently selected row; null means no selection, and FreshInfo then clears the detail
    /// fields.
    /// </summary>
    private UIMailItem mCurrentItem;
    private List<MailData> mMailList = new List<MailData>();

    /// <summary>
    /// IDs sent in the last reward request, kept until S2C_GetReward deletes those mails.
    /// </summary>
    private List<long> mDelMailList = new List<long>();

    private void Awake()
    {
        if (null == Instance)
        {
            Instance = this;
        }
        // The single-reward button starts disabled until a mail with attachments is selected.
        CheckButtonState(false, mGetRewardBtn);
    }
    public override void OnDestroy()
    {
        Instance = null;
        mCurrentItem = null;
        mMailList = null;
        mDelMailList = null;

        base.OnDestroy();
    }

    public override void OnDisable()
    {
        // Hiding all rows and icons on disable means the next Init rebuilds them from the current
        // list.
        FreshData();
        base.OnDisable();
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    public void Init()
    {
        // If the player has no list, the previous mMailList, initially empty, is kept.
        if (null != PlayerDataManager.Instance.mPlayerData.mMailInfoList)
        {
            mMailList = PlayerDataManager.Instance.mPlayerData.mMailInfoList;
        }
        InitData();
        CreateMail();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {
        // The count is shown against a fixed 100, e.g. 7 mails gives "E-mail : 7/100".
        mTotalCount.text = "E-mail : " + mMailList.Count + "/100";
        mCurrentItem = null;
        FreshInfo();

        // Get-all is enabled when at least one mail has a non-empty attachment list.
        bool flag = false;
        for (int i = 0; i < mMailList.Count; i++)
        {
            if (null != mMailList[i].mItem && mMailList[i].mItem.Count > 0)
            {
                flag = true;
                break;
            }
        }
        CheckButtonState(flag, mGetAllRewardBtn);
    }

    private void FreshData()
    {
        for (int i = 0; i < mMailGrid.transform.childCount; i++)
        {
            mMailGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < mIconGrid.transform.childCount; i++)
        {
            mIconGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        mCurrentItem = null;
        mTotalCount.text = "E-mail : 0/100";
        FreshInfo();
    }

    /// <summary>
    /// 创建邮件
    /// </summary>
    private void CreateMail()
    {
        for (int i = 0; i < mMailGrid.transform.childCount; i++)
        {
            mMailGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        // The child count is cached before new rows are added, so reuse covers only rows that
        // already existed: with 3 rows and 5 mails, mails 0 to 2 reuse rows 0 to 2 and mails 3 and
        // 4 get new instances.
        int childCount = mMailGrid.transform.childCount;
        UIMailItem item = null;
        int index = 0;

        for (int i = 0; i < mMailList.Count; i++)
        {
            if (childCount <= i)
            {
                item = Instantiate(mMailItem);
                GameObjectHelper.AddChild(mMailGrid.transform, item.transform, true, true);
                item.Init(mMailList[i]);
            }
            else
            {
                item = mMailGrid.GetChild(index).GetComponent<UIMailItem>();
                index++;
                item.Init(mMailList[i]);
            }
            item.gameObject.SetActive(true);
        }

        // The grid is laid out now and flagged to lay out again, so the rows just shown are
        // positioned.
        mMailGrid.Reposition();
        mMailGrid.repositionNow = true;
    }

    /// <summary>
    /// 创建奖励物品
    /// </summary>
    private void CreateIcon()
    {
        for (int i = 0; i < mIconGrid.transform.childCount; i++)
        {
            mIconGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        // Requires mCurrentItem to be set, as OnClickEvent does before calling this; a mail with
        // no item list hides the more marker and shows no icons.
        if(null == mCurrentItem.mData.mItem)
        {
            mMoreSprite.SetActive(false);
            return;
        }

        // The more marker appears only with two or more attachments.
        mMoreSprite.SetActive(mCurrentItem.mData.mItem.Count > 1);
        int childCount = mIconGrid.transform.childCount;
        UIIconItem item = null;
        int index = 0;

        for (int i = 0; i < mCurrentItem.mData.mItem.Count; i++)
        {
            if (childCount <= i)
            {
                item = Instantiate(mIconItem);
                GameObjectHelper.AddChild(mIconGrid.transform, item.transform, true, true);
                item.Init(mCurrentItem.mData.mItem[i]);
            }
            else
            {
                item = mIconGrid.GetChild(index).GetComponent<UIIconItem>();
                index++;
                item.Init(mCurrentItem.mData.mItem[i]);
            }
            item.gameObject.SetActive(true);
        }
        mIconGrid.Reposition();
        mIconGrid.repositionNow = true;

        // Any SpringPanel still moving the scroll view is removed so it cannot shift the view
        // after the reset below.
        SpringPanel springPanel = mIconScrollView.GetComponent<SpringPanel>();
        if(null!= springPanel)
        {
            Destroy(springPanel);
        }
        // Position and clip offset are set back to fixed values so each mail's icons start from
        // the same scroll place.
        mIconScrollView.transform.localPosition = Vector3.zero;
        mIconScrollView.panel.clipOffset = new Vector2(190, -151);
    }

    #region 按钮事件
    public void OnClickEvent(UIMailItem item)
    {
        if (null == item)
        {
            return;
        }

        // Clicking the already selected row does nothing.
        if (mCurrentItem == item)
        {
            return;
        }

        // The old row is unchecked before the new one is checked, so only one frame is
        // highlighted.
        if (null != mCurrentItem)
        {
            mCurrentItem.OnCheck(false);
        }
        mCurrentItem = item;
        mCurrentItem.OnCheck(true);

        FreshInfo();
        CreateIcon();
    }
    /// <summary>
    /// 刷新当前选中邮件信息
    /// </summary>
    private void FreshInfo()
    {
        if (null == mCurrentItem)
        {
            mSenderName.text = string.Empty;
            mTitle.text = string.Empty;
            mContent.text = string.Empty;
            mMoreSprite.SetActive(false);
            CheckButtonState(false, mGetRewardBtn);
        }
        else
        {
            mSenderName.text = mCurrentItem.mData.mSender;
            mTitle.text = mCurrentItem.mData.mTitle;
            mContent.text = mCurrentItem.mData.mContent;
            // The reward button is enabled only when the selected mail has attachments.
            CheckButtonState((null != mCurrentItem.mData.mItem && mCurrentItem.mData.mItem.Count > 0), mGetRewardBtn);
        }
        // Every refresh ends by calling CheckMailNote on UILevelPanel, so that instance must
        // exist.
        UILevelPanel.Instance.CheckMailNote();
    }
    public override void HidePanel()
    {
        mCurrentItem = null;
        // Walks backward so removing an entry does not shift entries not yet visited; only read
        // mails with no attachments are dropped.
        for (int i = mMailList.Count - 1; i >= 0; i--)
        {
            if (mMailList[i].mReadFlag)
            {
                if (null == mMailList[i].mItem || mMailList[i].mItem.Count == 0)
                {
                    mMailList.Remove(mMailList[i]);
                }
            }
        }
        // The trimmed list is written back to the player data and saved.
        PlayerDataManager.Instance.mPlayerData.mMailInfoList = mMailList;
        PlayerDataManager.Instance.mPlayerData.SaveMailData();
        base.HidePanel();
    }
    #endregion

    #region 发送和接收邮件消息
    /// <summary>
    /// 获取邮件信息
    /// </summary>
    public void C2S_MailInfo()
    {
        // When CheckMailMsgTime allows, the request goes through GlobalUIManager; otherwise the
        // panel redraws from the cached list.
        if(GlobalUIManager.Instance.CheckMailMsgTime())
        {
            GlobalUIManager.Instance.C2S_MailInfo();
        }
        else
        {
            Init();
        }
    }

    /// <summary>
    /// 收到邮件信息回调
    /// </summary>
    public void S2C_MailInfo()
    {
        Init();
    }

    /// <summary>
    /// 获取当前邮件的奖励
    /// </summary>
    public void C2S_GetReward()
    {
        if(null == mCurrentItem)
        {
            return;
        }
        Message_GetMailAttach msg = new Message_GetMailAttach();
        msg.MailIDs = new List<long>();
        msg.MailIDs.Add(mCurrentItem.mData.mID);
        // The sent ID list is kept so S2C_GetReward deletes exactly these mails.
        mDelMailList = msg.MailIDs;
        Net.Instance.Send(msg);
        UIMessage.ShowWaitPanel(3.0f);
    }

    /// <summary>
    /// 获取所有奖励
    /// </summary>
    public void C2S_GetAllReward()
    {
        Message_GetMailAttach msg = new Message_GetMailAttach();
        msg.MailIDs = new List<long>();
        // Collects every mail with at least one attachment.
        for (int i = 0; i < mMailList.Count; i++)
        {
            if(null!= mMailList[i].mItem && mMailList[i].mItem.Count>0)
            {
                msg.MailIDs.Add(mMailList[i].mID);
            }
        }
        mDelMailList = msg.MailIDs;
        Net.Instance.Send(msg);
        UIMessage.ShowWaitPanel(3.0f);
    }

    /// <summary>
    /// 收到获取奖励消息回调
    /// </summary>
    public void S2C_GetReward()
    {
        // The stored IDs are removed from the player data, then the panel is cleared and rebuilt
        // from the updated list.
        PlayerDataManager.Instance.mPlayerData.DelMail(mDelMailList);
        FreshData();
        Init();
        if (null == mCurrentItem)
        {
            return;
        }
        mCurrentItem.mData.mItem = null;
        for (int i = 0; i < mIconGrid.transform.childCount; i++)
        {
            mIconGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        mMoreSprite.SetActive(false);
        CheckButtonState(false, mGetRewardBtn);
    }
    #endregion
}
