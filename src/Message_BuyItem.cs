/// <summary>
/// Buys a shop entry by ShopID. On success the reply's gold and diamond values refresh the player's
/// main data and the UI is told the purchase finished. The battle scene's item data is then rebuilt
/// if a battle scene exists.
/// </summary>
public class Message_BuyItem : GameAction
{
    public Message_BuyItem() : base(ActionType.BuyItem)
    {
    }
	protected override void SendParameter(NetWriter writer, ActionParam actionParam)
	{
		writer.writeInt32("ShopID", mShopID);
	}
	
    protected override void DecodePackage(NetReader reader)
    {
        actionResult = new ActionResult();
		MessageResult aResult = new MessageResult();
		// Reads result code, gold, then diamond, and mirrors the code into the inherited
		// mResultCode.
		aResult.mResultCode = reader.getInt();
		mResultCode = aResult.mResultCode;
        aResult.mGold = reader.getInt();
        aResult.mDiamond = reader.getInt();
		actionResult.SetValue(aResult);
    }
    public struct MessageResult
    {
        public int mResultCode;
        public int mGold;
        public int mDiamond;
    }
    private ActionResult actionResult;
    public override ActionResult GetResponseData()
    {
        return actionResult;
    }

    public int mShopID { get; set; }
    public override void HandleMessage(ActionResult result)
    {
        MessageResult aResult = result.GetValue<MessageResult>();

        UIMessage.HideWaitPanel();
        if (aResult.mResultCode != 0)
        {
            GlobalUIManager.Instance.ShowMessage(aResult.mResultCode);
            return;
        }
        PlayerDataManager.Instance.mPlayerData.FreshMainData(aResult.mGold, aResult.mDiamond);
		GlobalUIManager.Instance.S2C_BuyGoods();

        // The null check lets this purchase run outside battle, where only the main data and UI
        // refresh.
        if (null != BattleScene.Instance)
        {
            BattleScene.Instance.UIBattleScene.InitItemData();
        }
    }
}
