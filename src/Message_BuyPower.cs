/// <summary>
/// Buys power with no request fields. The reply carries result code, gold, diamond and power in
/// that order, and on success the player's currency and power are refreshed with the shop as the
/// power source.
/// </summary>
public class Message_BuyPower : GameAction
{
	public Message_BuyPower() : base(ActionType.BuyPower)
	{
	}
	protected override void SendParameter(NetWriter writer, ActionParam actionParam)
	{
	}
	
    protected override void DecodePackage(NetReader reader)
    {
        actionResult = new ActionResult();
		MessageResult aResult = new MessageResult();
		aResult.mResultCode = reader.getInt();
		mResultCode = aResult.mResultCode;
        aResult.mGold = reader.getInt();
        aResult.mDiamond = reader.getInt();
        aResult.mPower = reader.getInt();
        actionResult.SetValue(aResult);
    }
    public struct MessageResult
    {
        public int mResultCode;
        public int mGold;
        public int mDiamond;
        public int mPower;
    }
	private ActionResult actionResult;
    public override ActionResult GetResponseData()
    {
        return actionResult;
    }

    public override void HandleMessage(ActionResult result)
    {
        MessageResult aResult = result.GetValue<MessageResult>();

        // The wait panel is hidden before the code check, so it closes on failure as well as on
        // success.
        UIMessage.HideWaitPanel();
        if (aResult.mResultCode != 0)
        {
            GlobalUIManager.Instance.ShowMessage(aResult.mResultCode);
            return;
        }
        PlayerDataManager.Instance.mPlayerData.FreshMainData(aResult.mGold, aResult.mDiamond);
		// Currency is refreshed before power, each from the values in the reply.
		PlayerDataManager.Instance.mPlayerData.FreshPower(aResult.mPower, eReceiveVitalityType.Shop);
    }
}
