/// <summary>
/// Requests entry to a daily battle and, on a zero result code, enters the game through
/// GlobalUIManager.S2C_EnterGame. SendParameter writes nothing, so the request carries no
/// parameters.
/// </summary>
public class Message_EnterDailyBattle : GameAction
{
	public struct MessageResult
	{
		public int					mResultCode;
	}

	private ActionResult actionResult = null;

	public Message_EnterDailyBattle () : base(ActionType.EnterDailyBattle)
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
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        // The reply holds only the result code.
        _result.mResultCode = reader.getInt();
        mResultCode = _result.mResultCode;
        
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
		// A non-zero code shows its message and stops before entering the game.
		if (_result.mResultCode != 0)
		{
			GlobalUIManager.Instance.ShowMessage (_result.mResultCode);
			return;
		}
        GlobalUIManager.Instance.S2C_EnterGame();
	} 
}
