/*
 * Sends a purchase receipt to the server and, on success, reports the purchase and sets the
 * player's diamond balance. DecodePackage reads the result code, a diamond value and a shop
 * template ID. HandleMessage uses the template ID to look up the price and product ID in
 * UIShopPanel's jewel list before calling AndroidManager.PurchaseEvent.
 */
using System;

public class Message_Order : GameAction
{
	public struct MessageResult
	{
		public int					mResultCode;
		public int					mDiamond;
		public int					mTemplateID;
	}

	private ActionResult actionResult = null;

	public Message_Order () : base(ActionType.Order)
	{
        
	}

    public string mReceipt
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        writer.writeString("Receipt", this.mReceipt);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        mResultCode = _result.mResultCode;
        _result.mDiamond = reader.getInt();
        _result.mTemplateID = reader.getInt();
        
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
		
		Guid guid = new Guid();
		guid = Guid.NewGuid();
		string nameUUID = guid.ToString();
		
		ShopMetaData _metaData = ShopMetaDataManager.Instance.GetMetaData(_result.mTemplateID);
		string platform = "Android";
		// Both lookups are keyed by the reply's template ID. The variable named currency holds the
		// product ID, while the currency passed last comes from GlobalUIManager.
		double amount = UIShopPanel.Instance.GetCostFromJewelListByTemplateID(_result.mTemplateID);
		string currency = UIShopPanel.Instance.GetProductIDFromJewelListByTemplateID(_result.mTemplateID);
		AndroidManager.PurchaseEvent(currency, "0", amount, GlobalUIManager.Instance.GetCurrency());
		
		// The diamond value replaces mJewel rather than being added to it, and the UI is refreshed
		// afterwards.
		PlayerDataManager.Instance.mPlayerData.mJewel = _result.mDiamond;
		GlobalUIManager.Instance.FreshUIData();
	} 
}
