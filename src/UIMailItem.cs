/*
 * Draws one mail row with title, creation date, attachment marker, read or unread icon and a
 * selection frame, and marks the mail read once it is selected or deselected.
 */
using UnityEngine;
using System;
public class UIMailItem : UIBaseItem {

    public UILabel mDate;                       //邮件的日期
    public UISprite mFloor;                     //选中时的背景框
    public GameObject mRewardIcon;              //奖励物品的标识图标
	public MailData mData;

    public UIMailItem()
    {

    }

    public void Init(MailData data)
    {
		mData = data;
        mName.text = data.mTitle;
        DateTime date = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // mCreateDate must be numeric text holding seconds since the Unix epoch; they are added to
        // the epoch shifted to local time, e.g. "86400" adds one day.
        mDate.text = Convert.ToDateTime(date.AddSeconds(double.Parse(data.mCreateDate))).ToString("yyyy-MM-dd");
        mRewardIcon.SetActive(null != data.mItem && data.mItem.Count>0);
        mIcon.spriteName = data.mReadFlag ? "UI_Mail_yidu" : "UI_Mail_weidu";
        mFloor.spriteName = "UI_TY_yinyingkuang";
    }

    /// <summary>
    /// 选中的状态
    /// </summary>
    /// <param name="flag"></param>
    public void OnCheck(bool flag)
    {
        if(flag)
        {
            mFloor.spriteName = "UI_TY_zhiyinyingkuang";
        }
        else
        {
            mFloor.spriteName = "UI_TY_yinyingkuang";
        }
        // An unread mail flips to read and swaps its icon on any OnCheck call; nothing here turns
        // it back to unread.
        if(!mData.mReadFlag)
        {
            mData.mReadFlag = true;
            mIcon.spriteName = "UI_Mail_yidu";
        }
    }
}
