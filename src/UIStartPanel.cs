/*
 * Start screen that checks server status, lets the player log in through Facebook, VK or no SDK,
 * and opens settings. Credentials sit in PlayerPrefs under keys suffixed with the retail ID. When
 * both are stored, a login message is sent; otherwise a registration message is sent. A server
 * check that returns "0" blocks entry with a prompt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIStartPanel : UIBasePanel
{
    /// <summary>
    /// Keys join a fixed prefix with Define.RETAILID, so each retail ID keeps separate stored
    /// values, and a missing key reads as empty.
    /// </summary>
    public static string Passport
    {
        get
        {
            return PlayerPrefs.GetString("passport" + Define.RETAILID, string.Empty);
        }
        set
        {
            PlayerPrefs.SetString("passport" + Define.RETAILID, value);
        }
    }
    public static string Password
    {
        get
        {
            return PlayerPrefs.GetString("password" + Define.RETAILID, string.Empty);
             
        }
        set
        {
            PlayerPrefs.SetString("password" + Define.RETAILID, value);
        }
    }
    UISettingPanel mUISettingPanel;
    // Use this for initialization
    void Start()
    {
        AudioManager.PlayMusic("1");

        // 当服务器状态正常时，启动获取服务器公告
        StartCoroutine(CheckServerStatus());

        AndroidManager.EnterGameEvent();
    }

    /// <summary>
    /// Entry is blocked only when the request succeeds and the body is exactly "0"; an error or any
    /// other reply leaves mCanEnterGame unchanged.
    /// </summary>
    IEnumerator CheckServerStatus()
    {
        string url = UrlMetaDataManager.Instance.GetUrl("CheckServerIP");
        WWW www = new WWW(url);
        yield return www;
        Debug.Log(url + " , " + www.text );
        if(string.IsNullOrEmpty(www.error) && www.text == "0")
        {
            AppContext.mCanEnterGame = false;
        }
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        mUISettingPanel = null;
    }

    public void EnterGame_FB()
    {
        PlayerDataManager.Instance.mSDKLoginType = eSDKType.Facebook;
        // EnterGame is passed to the SDK login as its callback, so the server gate and credential
        // check run from there.
        SDKManager.Instance.LoginThridSDK(EnterGame);
    }

    public void EnterGame_VK()
    {
        PlayerDataManager.Instance.mSDKLoginType = eSDKType.VK;
        SDKManager.Instance.LoginThridSDK(EnterGame);
    }

    public void EnterGame_None()
    {
        PlayerDataManager.Instance.mSDKLoginType = eSDKType.None;
        EnterGame();
    }

    public void EnterGame()
    {
        if (!AppContext.mCanEnterGame)
        {
            UIMessage.ShowDialog( LocalizationHelper.GetValue("PromptText13") );
            return;
        }
        // Both passport and password must be non-empty to log in; if either is missing, the client
        // registers instead.
        if (!string.IsNullOrEmpty(Passport) && !string.IsNullOrEmpty(Password))
        {
            Login();
        }
        else
        {
            // 注册
            Regist();
        }
    }
    public void OpenSettingPanel()
    {
        if (null == mUISettingPanel)
        {
            mUISettingPanel = GameObjectHelper.Create<UISettingPanel>(R.UI.MainUI.UISettingPanel);
            GameObjectHelper.AddChild(transform, mUISettingPanel.transform, true, true);
        }
        mUISettingPanel.gameObject.SetActive(true);
        mUISettingPanel.Init();
    }
    // 登录
    private void Login()
    {
        Login(Passport , Password , Define.RETAILID);
    }

    /// <summary>
    /// Sends the given credentials with device ID, app version, language and mobile type, then
    /// shows the wait panel with a 3.0 argument.
    /// </summary>
    public static void Login( string passport , string password , string retailid )
    {
        Message_Login msg = new Message_Login();
        msg.mPid = passport;
        msg.mPassword = password;
        msg.mRetailID = retailid;
        msg.mDeviceID = Define.UUID;
        msg.mClientAppVersion = Application.version;
        msg.mLanguage = (byte)GameConfig.LANGUAGE;
        msg.mMobileType = Define.MobileType;
        Net.Instance.Send(msg);
        UIMessage.ShowWaitPanel(3.0f);
    }
    // 注册
    public void Regist()
    {
        // Registration sends only device ID, app version and retail ID, and shows no wait panel.
        Message_Regist msg = new Message_Regist();
        msg.mDeviceID = Define.UUID;
        msg.mClientAppVersion = Application.version;
        msg.mRetailID = Define.RETAILID;
        Net.Instance.Send(msg);
    }
}
