/// <summary>
/// Upgrades the wall or the door; the reply carries gold and diamond values that replace the player's
/// main data.
/// </summary>
public class Message_EquipLevelUp : GameAction
{
	/// <summary>
	/// DecodePackage fills these fields in the order the reply carries them: result code, then
	/// gold, then diamond.
	/// </summary>
	public struct MessageResult
	{
		public int					mResultCode;
		public int					mGold;
		public int					mDiamond;
	}

	private ActionResult actionResult = null;

	public Message_EquipLevelUp () : base(ActionType.UpgradeEquip)
	{
        
	}

    public EquipMetaData.eEquipType mEquipType
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        // The equip type is sent as the int value of its EquipMetaData.eEquipType member.
        writer.writeInt32("EquipType", (int)this.mEquipType);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        // The code is also copied into the action's own mResultCode, so it is available outside
        // the result struct.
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
		// The wait panel is hidden before the code is checked, so it also closes on a failed
		// upgrade. A non-zero code then shows its message and leaves gold, diamond and the upgrade
		// panel untouched.
		UIMessage.HideWaitPanel();
		if (_result.mResultCode != 0)
		{
			GlobalUIManager.Instance.ShowMessage (_result.mResultCode);
			return;
		}
		
		PlayerDataManager.Instance.mPlayerData.FreshMainData( _result.mGold, _result.mDiamond);
		UIEquipUpgradePanel.Instance.UpgradeSuccess();
	} 
}
