/// <summary>
/// Buys an item by ItemID during battle. On success the reply's gold and diamond refresh the
/// player's main data, and the battle UI reports the use and rebuilds its item list.
/// </summary>
public class Message_BuyUseItem : GameAction
{
    public Message_BuyUseItem() : base(ActionType.BuyUseItem)
    {
    }
	protected override void SendParameter(NetWriter writer, ActionParam actionParam)
	{
		writer.writeInt32("ItemID", mItemID);
	}
	
    protected override void DecodePackage(NetReader reader)
    {
        actionResult = new ActionResult();
		MessageResult aResult = new MessageResult();
		// Reads result code, gold and diamond in that order, mirroring the code into the inherited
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

    public int mItemID { get; set; }
    /// <summary>
    /// Unlike the other purchase replies, this handler hides no wait panel. It needs an active
    /// battle scene, because BattleScene.Instance is used without a null check.
    /// </summary>
    public override void HandleMessage(ActionResult result)
    {
        MessageResult aResult = result.GetValue<MessageResult>();
        if (aResult.mResultCode != 0)
        {
            GlobalUIManager.Instance.ShowMessage(aResult.mResultCode);
            return;
        }
        PlayerDataManager.Instance.mPlayerData.FreshMainData(aResult.mGold, aResult.mDiamond);
        BattleScene.Instance.UIBattleScene.UseItemSunccess();
        BattleScene.Instance.UIBattleScene.InitItemData();
    }
}
