/// <summary>
/// Sends the current task ID, CurrTasksID, to the server. The reply carries only a result code.
/// </summary>
public class Message_Guide : GameAction
{
	public struct MessageResult
	{
		public int					mResultCode;
	}

	private ActionResult actionResult = null;

	public Message_Guide () : base(ActionType.Guide)
	{
        
	}

    public int mCurrTasksID
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        writer.writeInt32("CurrTasksID", this.mCurrTasksID);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        mResultCode = _result.mResultCode;
        
        actionResult.SetValue (_result);
	}

	public override ActionResult GetResponseData ()
	{
		return actionResult;
	} 
	
	/// <summary>
	/// Only a non-zero code leads to any action, a message. This handler never calls HideWaitPanel,
	/// and on success it does nothing.
	/// </summary>
	public override void HandleMessage (ActionResult result)
	{
		MessageResult _result = result.GetValue<MessageResult> ();
		if (_result.mResultCode != 0)
		{
			GlobalUIManager.Instance.ShowMessage (_result.mResultCode);
			return;
		}
	} 
}
