/// <summary>
/// Asks the server to start a battle at a checkpoint and applies the reply. SendParameter writes
/// the checkpoint ID, and DecodePackage reads the result code, current power and two one-byte flags
/// into actionResult. HandleMessage copies the two flags into the player data before entering the
/// game.
/// </summary>
public class Message_EnterBattle : GameAction
{
	public struct MessageResult
	{
		public int					mResultCode;
		public int					mCurrentPower;
		public byte					mIsFreePower;
		public byte					mIsDoubleReward;
	}

	private ActionResult actionResult = null;

	public Message_EnterBattle () : base(ActionType.EnterBattle)
	{
        
	}

    public int mCheckPointID
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        writer.writeInt32("CheckPointID", this.mCheckPointID);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        mResultCode = _result.mResultCode;
        _result.mCurrentPower = reader.getInt();
        // Each flag is a single byte on the wire, read in this order after the two ints.
        _result.mIsFreePower = reader.getByte();
        _result.mIsDoubleReward = reader.getByte();
        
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
        
        // The flags are stored before S2C_EnterGame is called, and only when the code is zero.
        PlayerDataManager.Instance.mPlayerData.mIsFreePower = _result.mIsFreePower;
        PlayerDataManager.Instance.mPlayerData.mIsDoubleReward = _result.mIsDoubleReward;
        GlobalUIManager.Instance.S2C_EnterGame();
	} 
}
