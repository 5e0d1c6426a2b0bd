/*
 * Decodes the server's reply to a daily battle result request and shows it. The base GameAction
 * calls SendParameter, which writes nothing here, then DecodePackage, which builds a MessageResult
 * and stores it in actionResult. GetResponseData hands that back, and HandleMessage reads it to
 * either show an error or open the daily result panel.
 */
using System;
using System.Collections.Generic;

public class Message_DailyBattleResult : GameAction
{
	public struct ItemStruct
	{
		public int		mItemID;
		public int		mCount;
	}

	public struct MessageResult
	{
		public int					mResultCode;
		public int					mDungeonID;
		public int					mTryCount;
		public List<ItemStruct>		mItemList;
	}

	private ActionResult actionResult = null;

	public Message_DailyBattleResult () : base(ActionType.DailyBattleResult)
	{
        
	}

    public int mDungeonID
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
	} 
    
	/// <summary>
	/// Fields are read in a fixed wire order: result code, try count, item count, then the items.
	/// Reordering any read shifts every later value. For a count of 2 it reads two records of two
	/// ints each.
	/// </summary>
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        mResultCode = _result.mResultCode;
        _result.mTryCount = reader.getInt();
        {
            Int32 Count = reader.getInt();
            _result.mItemList= new List<ItemStruct>();
            for (int iNum = 0; iNum < Count; iNum++)
            {
                ItemStruct _Information;
                reader.recordBegin();
                _Information.mItemID = reader.getInt();
                _Information.mCount = reader.getInt();
                reader.recordEnd();
                _result.mItemList.Add(_Information);
            }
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
		// Any non-zero code is treated as a failure: the code goes to ShowMessage and the result
		// panel is not opened.
		if (_result.mResultCode != 0)
		{
			GlobalUIManager.Instance.ShowMessage (_result.mResultCode);
			return;
		}
        
        GlobalUIManager.Instance.OpenDailyResultPanel(_result);
	} 
}
