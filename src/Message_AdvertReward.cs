/// <summary>
/// Requests an advert reward with no request fields and decodes the reply into a MessageResult held
/// in an ActionResult. On success it credits the returned diamond amount, stores the new view count
/// and refreshes the UI and the ad notice.
/// </summary>
public class Message_AdvertReward : GameAction
{
	public Message_AdvertReward() : base(ActionType.AdvertReward)
	{
	}
	protected override void SendParameter(NetWriter writer, ActionParam actionParam)
	{
	}
	
    /// <summary>
    /// Reads three ints in a fixed order (result code, diamond, view count), and that order must
    /// match the server reply.
    /// </summary>
    protected override void DecodePackage(NetReader reader)
    {
        actionResult = new ActionResult();
		MessageResult aResult = new MessageResult();
		aResult.mResultCode = reader.getInt();
        aResult.mDiamond = reader.getInt();
        aResult.mViewCount = reader.getInt();
		actionResult.SetValue(aResult);
    }
    public struct MessageResult
    {
        public int mResultCode;
        public int mDiamond;
        public int mViewCount;
    }
	
	private ActionResult actionResult;
    public override ActionResult GetResponseData()
    {
        return actionResult;
    }

    public override void HandleMessage(ActionResult result)
    {
        MessageResult aResult = result.GetValue<MessageResult>();

        // Any nonzero code is shown to the player and no player data changes.
        if (aResult.mResultCode != 0)
        {
            GlobalUIManager.Instance.ShowMessage(aResult.mResultCode);
            return;
        }
		
        PlayerDataManager.Instance.mPlayerData.AddGoodsNum(81100401, aResult.mDiamond, true);
		PlayerDataManager.Instance.mPlayerData.mAdvertViewCount = aResult.mViewCount;
		GlobalUIManager.Instance.FreshUIData();
		UnityAdsManager.Instance.FreshNote();
    }
}
