/// <summary>
/// Asks the server to upgrade a gun and, on success, updates the player's gold and diamonds and
/// notifies the role upgrade panel. The request sends the gun ID under ActionType.UpgradeGun. The
/// reply is the result code followed by two ints.
/// </summary>
public class Message_GunLevelUp : GameAction
{
	public struct MessageResult
	{
		public int					mResultCode;
		public int					mGold;
		public int					mDiamond;
	}

	private ActionResult actionResult = null;

	public Message_GunLevelUp () : base(ActionType.UpgradeGun)
	{
        
	}

    public int mGunID
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        writer.writeInt32("GunID", this.mGunID);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        mResultCode = _result.mResultCode;
        _result.mGold = reader.getInt();
        _result.mDiamond = reader.getInt();
        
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
		
		// The decoded gold and diamond values go to FreshMainData before the panel's S2C_Upgrade
		// runs. On a non-zero code neither happens.
		PlayerDataManager.Instance.mPlayerData.FreshMainData( _result.mGold, _result.mDiamond);
		UIRoleUpgradePanel.Instance.S2C_Upgrade();
	} 
}
