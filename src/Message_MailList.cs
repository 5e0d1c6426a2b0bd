/*
 * Fetches mails from the server and merges them into the player's data. SendParameter writes a
 * single mail ID as a long. DecodePackage reads a counted list of mails, each with its own counted
 * list of attached items, into actionResult. HandleMessage adds any returned mails to the player,
 * then refreshes the level panel's mail note and the mail panel, each only if that panel exists.
 */
using System;
using System.Collections.Generic;

public class Message_MailList : GameAction
{
	public struct ItemInfo
	{
		public int		mItemID;
		public int		mItemNum;
	}

	public struct MailInfo
	{
		public long		mMailID;					// MailId唯一编号。用来查询MailId,领取附件用
		public int		mTemplateID;				// 模板ID，客户端依此处理是删除全部附件还是仅领取附件
		public int		mMailType;					// 1-活动通知，2-系统通知，3-发送者
		public string 	mMailSender;				// 发送者 
		public string 	mMailTitle;					// 标题 
		public string 	mMailContent;				// 邮件内容
		public int		mStatus;					// 0-已读，1-未读
		public short	mIsAttach;					// 0-没有附件, 1-有附件, 2-失效可删
		public double	mCreateTime;				// 邮件生成时间
		public List<ItemInfo> mItemList;
		/// <summary>
		/// The decoder never sets mReadFlag, so every decoded mail starts with it false.
		/// </summary>
		public bool		mReadFlag;
	}

	public struct MessageResult
	{
		public int					mResultCode;
        public List<MailInfo> mMail;
	}

	private ActionResult actionResult = null;

	public Message_MailList () : base(ActionType.MailList)
	{
        
	}

    public long mMailID
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        writer.writeLong("MailID", this.mMailID);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        mResultCode = _result.mResultCode;
        
        Int32 Count = reader.getInt();
        _result.mMail = new List<MailInfo>();
        // Each mail is one outer record, read in this order: the long ID; the template ID and type
        // as single bytes; the sender, title and content strings; the status and attachment flag
        // as single bytes; the creation time as a double; then the item list. For a mail with 2
        // items, the reader takes an int 2 and two inner records of two ints each before the outer
        // recordEnd.
        for (int iNum = 0; iNum < Count; iNum++)
        {
            MailInfo _Information = new MailInfo();
            reader.recordBegin();
            _Information.mMailID            = reader.getLong();
            _Information.mTemplateID        = reader.getByte();
            _Information.mMailType          = reader.getByte();
            _Information.mMailSender        = reader.readString();
            _Information.mMailTitle         = reader.readString();
            _Information.mMailContent       = reader.readString();
            _Information.mStatus            = reader.getByte();
            _Information.mIsAttach          = reader.getByte();
            _Information.mCreateTime        = reader.getDouble();
            {
                Int32 ItemCount = reader.getInt();
                _Information.mItemList = new List<ItemInfo>();
                for (int iItemNum = 0; iItemNum < ItemCount; iItemNum++)
                {
                    ItemInfo _ItemInfo = new ItemInfo();
                    reader.recordBegin();
                    _ItemInfo.mItemID = reader.getInt();
                    _ItemInfo.mItemNum = reader.getInt();
                    reader.recordEnd();
                    _Information.mItemList.Add(_ItemInfo);
                }    
            }
            reader.recordEnd();
            _result.mMail.Add(_Information);
        }
        
        actionResult.SetValue (_result);
	}

	public override ActionResult GetResponseData ()
	{
		return actionResult;
	} 
	
	public override void HandleMessage (ActionResult result)
	{
		MessageResult _result = result.GetValue<MessageResult> ();
		UIMessage.HideWaitPanel();
		if (_result.mResultCode != 0)
		{
			GlobalUIManager.Instance.ShowMessage (_result.mResultCode);
			return;
		}
        
        // An empty list skips AddMail and CheckMailNote, but the mail panel below is still told to
        // refresh.
        if (_result.mMail.Count > 0)
        {
            PlayerDataManager.Instance.mPlayerData.AddMail(_result.mMail);
            if (null != UILevelPanel.Instance)
            {
                UILevelPanel.Instance.CheckMailNote();
            }
        }
        
        if (null != UIMailPanel.Instance)
        {
            UIMailPanel.Instance.S2C_MailInfo();
        }
	} 
}
