/// <summary>
/// Asks the server to equip a gun on a marine and, on success, notifies the role upgrade panel
/// through S2C_EquipGun. SendParameter writes the gun ID and then the marine ID. The reply carries
/// only a result code, and HandleMessage hides the wait panel before checking it.
/// </summary>
public class Message_EquipGun : GameAction
{
	public struct MessageResult
	{
		public int					mResultCode;
	}

	private ActionResult actionResult = null;

	public Message_EquipGun () : base(ActionType.EquipGun)
	{
        
	}

    public int mGunID
    {
        get;
        set;
    }
    	public int mMarineID
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        writer.writeInt32("GunID", this.mGunID);
        writer.writeInt32("MarineID", this.mMarineID);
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
	
	public override void HandleMessage (ActionResult result)
	{
		MessageResult _result = result.GetValue<MessageResult> ();
		UIMessage.HideWaitPanel();
		// A non-zero code shows the server's message and skips the panel notification.
		if (_result.mResultCode != 0)
		{
			GlobalUIManager.Instance.ShowMessage (_result.mResultCode);
			return;
		}
		
		UIRoleUpgradePanel.Instance.S2C_EquipGun();
	} 
}
