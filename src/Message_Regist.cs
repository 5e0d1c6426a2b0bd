/// <summary>
/// Registers a device with the server and immediately logs in with the credentials it returns.
/// SendParameter writes the device and client details as named fields in a fixed order.
/// DecodePackage reads a passport ID, a password and a first-time flag into actionResult.
/// HandleMessage stores the two strings on UIStartPanel and passes them to UIStartPanel.Login with
/// Define.RETAILID.
/// </summary>
public class Message_Regist : GameAction
{
	public struct MessageResult
	{
		public string					mPassportID;
		public string					mPassword;
		public byte					    mIsFirst;
	}

	private ActionResult actionResult = null;

	public Message_Regist () : base(ActionType.Regist)
	{
        
	}

    public int mMobileType
    {
        get;
        set;
    }
    	public int mGameID
    {
        get;
        set;
    }
    	public string mRetailID
    {
        get;
        set;
    }
    	public string mClientAppVersion
    {
        get;
        set;
    }
    	public int mScreenX
    {
        get;
        set;
    }
    	public int mScreenY
    {
        get;
        set;
    }
    	public string mDeviceID
    {
        get;
        set;
    }
    	public int mServerID
    {
        get;
        set;
    }
    
	/// <summary>
	/// Each value is written under its field name. The mRetailID property is what gets sent here,
	/// while the login below uses Define.RETAILID instead.
	/// </summary>
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        writer.writeInt32("MobileType", this.mMobileType);
        writer.writeInt32("GameID", this.mGameID);
        writer.writeString("RetailID", this.mRetailID);
        writer.writeString("ClientAppVersion", this.mClientAppVersion);
        writer.writeInt32("ScreenX", this.mScreenX);
        writer.writeInt32("ScreenY", this.mScreenY);
        writer.writeString("DeviceID", this.mDeviceID);
        writer.writeInt32("ServerID", this.mServerID);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        // The reply has no result code, so mResultCode is not set here and the handler has no
        // failure branch.
        _result.mPassportID = reader.readString();
        _result.mPassword = reader.readString();
        _result.mIsFirst = reader.getByte();
        
        actionResult.SetValue (_result);
	}

	public override ActionResult GetResponseData ()
	{
		return actionResult;
	} 
	
	public override void HandleMessage (ActionResult result)
	{
		MessageResult _result = result.GetValue<MessageResult> ();
		
		UIStartPanel.Passport = _result.mPassportID;
        UIStartPanel.Password = _result.mPassword;
        if(_result.mIsFirst == 1)
        {
        }
		
		UIStartPanel.Login(UIStartPanel.Passport, UIStartPanel.Password, Define.RETAILID);
	} 
}
