/*
 * Claims the attachments of one or more mails and credits the returned items to the player. The
 * mail IDs go out as a single list of 64-bit values, and DecodePackage reads the granted items
 * into actionResult. On a zero code, HandleMessage adds each item to the player's goods and then
 * refreshes the mail and level panels if they exist.
 */
using System;
using System.Collections.Generic;

public class Message_GetMailAttach : GameAction
{
	public struct ItemInfo
	{
		public int		mItemID;
		public int		mItemNum;
	}

	public struct MessageResult
	{
		public int					mResultCode;
		public List<ItemInfo> mItemList;
	}

	private ActionResult actionResult = null;

	public Message_GetMailAttach () : base(ActionType.GetMailAttach)
	{
        
	}

    public List<long> MailIDs
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        writer.writeInt64List("MailIDs", this.MailIDs);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        mResultCode = _result.mResultCode;
        
        // The item count comes before the records. Each record is wrapped in recordBegin/recordEnd
        // and holds the item ID, then the amount. A count of 0 leaves an empty list, not null.
        Int32 ItemCount = reader.getInt();
        _result.mItemList = new List<ItemInfo>();
        for (int iItemNum = 0; iItemNum < ItemCount; iItemNum++)
        {
            ItemInfo _ItemInfo = new ItemInfo();
            reader.recordBegin();
            _ItemInfo.mItemID = reader.getInt();
            _ItemInfo.mItemNum = reader.getInt();
            reader.recordEnd();
            _result.mItemList.Add(_ItemInfo);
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
		
		// Each entry is added separately, so an item ID that appears twice is added twice. All
		// goods are added before the panels below are refreshed.
		for(int i = 0; i < _result.mItemList.Count; i++)
		{
		    PlayerDataManager.Instance.mPlayerData.AddGoodsNum(_result.mItemList[i].mItemID, _result.mItemList[i].mItemNum, true);
		}
		
		if (null != UIMailPanel.Instance)
        {
            UIMailPanel.Instance.S2C_GetReward();
        }
        
        if (null != UILevelPanel.Instance)
        {
            UILevelPanel.Instance.FreshUIData();
        }
	} 
}
