/*
 * Redeems a gift code with the server and hands the granted items to the shop panel. SendParameter
 * writes the code string. DecodePackage reads the result code and a counted list of item ID and
 * amount pairs into BaseItemData objects, and HandleMessage passes that list on.
 */
using System;
using System.Collections.Generic;

public class Message_Gift : GameAction
{
	public struct MessageResult
	{
		public int					mResultCode;
		public List<BaseItemData> mItemList;
	}

	private ActionResult actionResult = null;

	public Message_Gift () : base(ActionType.Gift)
	{
        
	}

    public string mGiftCode
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        writer.writeString("GiftCode", this.mGiftCode);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        mResultCode = _result.mResultCode;
        {
            // Count is scoped to this block. For each of the Count records, a new BaseItemData is
            // filled with an ID and then an amount between recordBegin and recordEnd.
            Int32 Count = reader.getInt();
            _result.mItemList = new List<BaseItemData>();
            for (int iNum = 0; iNum < Count; iNum++)
            {
                BaseItemData _Information = new BaseItemData();
                reader.recordBegin();
                _Information.mID = reader.getInt();
                _Information.mNum = reader.getInt();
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
		if (_result.mResultCode != 0)
		{
			GlobalUIManager.Instance.ShowMessage (_result.mResultCode);
			return;
		}

        // This handler does not touch player data itself. If UIShopPanel has no instance, the
        // items are passed nowhere.
        if (null != UIShopPanel.Instance)
        {
            UIShopPanel.Instance.S2C_Gift(_result.mItemList);
        }
	} 
}
