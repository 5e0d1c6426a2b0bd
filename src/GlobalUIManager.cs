/*
 * Persistent singleton that opens shared panels (shop, help, notice, daily result, new role),
 * turns server codes into dialogs, sends several request messages and routes their replies.
 * Requests that expect a reply store their kind first in mGoodsType or mShopType, so the matching
 * S2C method or the shop panel knows which screen to feed. Update drives two tickers. The vitality
 * countdown grants a point each interval while below the cap and formats mCountDown as mm:ss. The
 * viral growth runs once per second, only during a started, unpaused battle. Panels register
 * through AddShowPanel and RemovePanel so that FreshUIData can refresh all of them after a
 * purchase.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GlobalUIManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake, and cleared in OnDestroy only while it still points at this object.
    /// </summary>
    public static GlobalUIManager Instance;
    /// <summary>
    /// Start of the current mail window; CheckMailMsgTime measures from it and resets it.
    /// </summary>
    public DateTime mMailMsgTime;
    /// <summary>
    /// Last parent chosen for a created panel: the battle UI when a battle scene exists, otherwise
    /// the level panel.
    /// </summary>
    public Transform mParent;

    /// <summary>
    /// Vitality metadata with ID 1, loaded in Start; it supplies the refill interval and the buy
    /// price used in ShowMessage.
    /// </summary>
    public VitalityMetaData mVitalityData;
    /// <summary>
    /// Time left to the next vitality point as "mm:ss", rewritten every frame by UpdateVitality; it
    /// reads "00:00" while vitality is at the cap.
    /// </summary>
    public string mCountDown;

    /// <summary>
    /// Hidden before the shop or help panel is shown, if it is assigned.
    /// </summary>
    public GameObject mAnimatorObj;

    /// <summary>
    /// Seconds left until the next vitality point.
    /// </summary>
    private float mTimer;

    /// <summary>
    /// Created on first use by CreateShopPanel and then reused.
    /// </summary>
    private UIShopPanel mShopPanel;

    /// <summary>
    /// Cached on the first call to GetUICamera.
    /// </summary>
    private Camera mUICamera;

    /// <summary>
    /// Tab the shop opens on. OpenShopPanel sets it, and so do the not-enough-money dialogs before
    /// CreateShopPanel runs as their confirm callback.
    /// </summary>
    private eShopTagType mShopType = eShopTagType.Tag_Jewel;
    private UIHelpPanel mUIHelpPanel;
    private UINoticePanel mUINoticePanel;

    /// <summary>
    /// Panels currently shown, with no duplicates; FreshUIData walks this list.
    /// </summary>
    private List<UIBasePanel> mCurrentPanelList = new List<UIBasePanel>();

    /// <summary>
    /// Kind of the last shop or buy request, read when the reply arrives to pick its receiver; only
    /// one request's kind is held at a time.
    /// </summary>
    private eGoodsType mGoodsType;

    #region Unity
    private void Awake()
    {
        // Only the first instance registers itself and survives scene loads; a later copy is
        // destroyed.
        if (null == Instance)
        {
            Instance = this;
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        mVitalityData = VitalityMetaDataManager.Instance.GetMetaData(1);
        // Treats the saved value as seconds already elapsed in the interval: with an interval of
        // 300 and 120 elapsed, 180 seconds remain.
        mTimer = mVitalityData.mIntervalTime - PlayerDataManager.Instance.mPlayerData.mVitalityLastTime;

        // Opens the mail window now, so CheckMailMsgTime first returns true after 20 minutes.
        mMailMsgTime = System.DateTime.Now;

        GuideManager.Instance.Init();
    }
	
	private void Update ()
    {
        // Each ticker returns early when its conditions are not met, so both can run on every
        // frame.
        UpdateVitality();

        UpdateViralGrow();
    }

    private void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
    #endregion   

    public void SetVitalityTime(float time)
    {
        // Same arithmetic as Start: passing 50 with a 300-second interval leaves 250 seconds.
        mTimer = mVitalityData.mIntervalTime - time;
    }  

    /// <summary>
    /// 打开商店面板
    /// </summary>
    public void OpenShopPanel(eShopTagType type = eShopTagType.Tag_Jewel)
    {
        // Stored first because CreateShopPanel takes no argument and reads this field.
        mShopType = type;
        CreateShopPanel();
    }

    public void OpenDailyResultPanel(Message_DailyBattleResult.MessageResult msg)
    {
        // A new panel is made on every call and always parented under the battle UI, so a battle
        // scene must exist.
        UIDailyResultPanel panel = GameObjectHelper.Create<UIDailyResultPanel>(R.UI.MainUI.UIDailyResultPanel);
        if (null == panel)
        {
            return;
        }
        mParent = BattleScene.Instance.UIBattleScene.transform;
        GameObjectHelper.AddChild(mParent, panel.transform);
        panel.Init(msg);
    }

    public void OpenNewRolePanel(int nRoleID)
    {
        UINewRolePanel panel = GameObjectHelper.Create<UINewRolePanel>("UI/MainUI/UINewRolePanel2");
        if (null != panel)
        {
            // Initialized with 1 and a default battle result before it is parented.
            panel.InitRole(nRoleID, 1, default(Message_BattleResult.MessageResult));
        }

        // Falls back to the level panel when no battle scene is loaded.
        mParent = BattleScene.Instance == null ? UILevelPanel.Instance.transform : BattleScene.Instance.UIBattleScene.transform;
        GameObjectHelper.AddChild(mParent, panel.transform);
    }

    public void OpenHelpPanel(eHelpType type)
    {
        if (null != mAnimatorObj)
        {
            mAnimatorObj.SetActive(false);
        }
        // Created and parented under the level panel only once; later calls just re-init and show
        // it.
        if (null == mUIHelpPanel)
        {
            mUIHelpPanel = GameObjectHelper.Create<UIHelpPanel>(R.UI.MainUI.UIHelpPanel);
            GameObjectHelper.AddChild(UILevelPanel.Instance.transform, mUIHelpPanel.transform);
        }
        mUIHelpPanel.Init(type);
        mUIHelpPanel.gameObject.SetActive(true);
    }

    public void OpenNoticePanel()
    {
        // Same create-once pattern as the help panel.
        if (null == mUINoticePanel)
        {
            mUINoticePanel = GameObjectHelper.Create<UINoticePanel>(R.UI.MainUI.UINoticePanel);
            GameObjectHelper.AddChild(UILevelPanel.Instance.transform, mUINoticePanel.transform);
        }
        mUINoticePanel.Init();
        mUINoticePanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// 创建商店面板
    /// </summary>
    private void CreateShopPanel()
    {
        if (null != mAnimatorObj)
        {
            mAnimatorObj.SetActive(false);
        }
        // The parent is chosen again on every call, so the reused shop panel moves between the
        // level panel and the battle UI.
        mParent = BattleScene.Instance == null ? UILevelPanel.Instance.transform : BattleScene.Instance.UIBattleScene.transform;
        if (mShopPanel == null)
        {
            mShopPanel = GameObjectHelper.Create<UIShopPanel>(R.UI.MainUI.UIShopWindow);
        }

        GameObjectHelper.AddChild(mParent, mShopPanel.transform);
        mShopPanel.gameObject.SetActive(true);
        // Requests the goods for the selected tab on every open.
        mShopPanel.C2S_GetGoodsData(mShopType);
    }

    /// <summary>
    /// 设置特效大小
    /// </summary>
    public void SetParticleSize(GameObject obj, float scale, bool isModel = true)
    {
        // Only models get their own transform scaled; UIParticleExtend children are scaled in both
        // cases.
        if (isModel)
        {
            // Multiplies the current scale, so calls compound: scaling by 2 twice gives 4x.
            obj.transform.localScale = obj.transform.localScale * scale;
        }
        UIParticleExtend[] panel = obj.GetComponentsInChildren<UIParticleExtend>();
        foreach (UIParticleExtend p in panel)
        {
            p.SetScale(scale);
        }
    }

    public void ChangeColor(UILabel lab, bool isGreen)
    {
        // Green uses a pale-to-bright green gradient with an outline; otherwise the gradient is
        // black and has no effect.
        if (isGreen)
        {
            lab.gradientTop = new Color(190 / 255.0f, 1, 180 / 255.0f);
            lab.gradientBottom = new Color(135 / 255.0f, 1, 0);
            lab.effectStyle = UILabel.Effect.Outline;
        }
        else
        {
            lab.gradientTop = new Color(0, 0, 0);
            lab.gradientBottom = new Color(0, 0, 0);
            lab.effectStyle = UILabel.Effect.None;
        }
    }

    public void OnButtonActive(UIButton btn, bool isActive)
    {
        // Disabling turns off the collider so clicks stop, greys the default colour and disables
        // the button; enabling reverses all three. Both branches need a BoxCollider on the button.
        if (!isActive)
        {
            btn.GetComponent<BoxCollider>().enabled = false;
            btn.defaultColor = new Color(0.5f, 0.5f, 0.5f);
            btn.enabled = false;
        }
        else
        {
            btn.enabled = true;
            btn.defaultColor = Vector4.one;
            btn.GetComponent<BoxCollider>().enabled = true;
        }
    }

    public string GetCoinStr(eMoneyType type)
    {
        // Stays null for money types other than coin, jewel and RMB.
        string str = null;
        switch (type)
        {
            case eMoneyType.Coin:
                str = LocalizationHelper.GetValue("ID_Gold");
                break;
            case eMoneyType.Jewel:
                str = LocalizationHelper.GetValue("ID_Diamond");
                break;
            case eMoneyType.RMB:
                str = LocalizationHelper.GetValue("ID_Dollar");
                break;
        }
        return str;
    }

    public string GetRMBIcon()
    {
        // Sprite for the real-money icon, by game language; any other language falls back to the
        // RMB sprite.
        switch (GameConfig.LANGUAGE)
        {
            case eLanguageType.RU:
                return "UI_TY_RU_x";
            case eLanguageType.EN:
                return "UI_TY_USD_x";
            case eLanguageType.KOR:
                return "UI_TY_KOR_x";
            default:
                return "UI_TY_RMB_x";
        }
    }

    public string GetCurrency()
    {
        // Currency code by language, with RMB as the fallback.
        switch (GameConfig.LANGUAGE)
        {
            case eLanguageType.RU:
                return "RUB";
            case eLanguageType.EN:
                return "USD";
            case eLanguageType.KOR:
                return "KRW";
            default:
                return "RMB";
        }
    }

    public GoodsMetaData GetCoinData(eMoneyType type)
    {
        // Coin and jewel map to fixed goods IDs, the reverse of GetMoneyType; any other type gives
        // null.
        switch (type)
        {
            case eMoneyType.Coin:
                return GoodsMetaDataManager.Instance.GetMetaData(81100301);
            case eMoneyType.Jewel:
                return GoodsMetaDataManager.Instance.GetMetaData(81100401);
            default:
                return null;
        }
    }

    public eMoneyType GetMoneyType(int id)
    {
        // IDs that are not one of the two money goods give eMoneyType.None.
        switch (id)
        {
            case 81100301:
                return eMoneyType.Coin;
            case 81100401:
                return eMoneyType.Jewel;
            default:
                return eMoneyType.None;
        }
    }

    #region 信息弹出
    public void ShowErrorMessage(int code)
    {
        // The numeric code doubles as the localization key.
        UIMessage.ShowDialog(LocalizationHelper.GetValue(code.ToString()));
    }

    /// <summary>
    /// 显示消息  服务器通知
    /// </summary>
    public void ShowMessage(int code)
    {
        // In battle the game is paused first. CancleMessage unpauses it when the dialog closes
        // without the shop being open.
        if (AppContext.Instance.GameScene == eGameScene.GS_BATTLE_SCENE)
        {
            BattleScene.IsPause = true;
            BattleScene.Instance.UIBattleScene.OnHideEffect();
        }
        string str = null;
        switch (code)
        {
            case (int)eMessageType.Gold_Not_Enough:
                // Sets the tab before the dialog, so its confirm button opens the shop on coins.
                mShopType = eShopTagType.Tag_Coin;
                str = LocalizationHelper.GetValue("DialogText02");
                str = string.Format(str, LocalizationHelper.GetValue("ID_Gold"));
                UIMessage.ShowDialog(str, CreateShopPanel, CancleMessage);
                break;
            case (int)eMessageType.Jewel_Not_Enough:
                mShopType = eShopTagType.Tag_Jewel;
                str = LocalizationHelper.GetValue("DialogText02");
                str = string.Format(str, LocalizationHelper.GetValue("ID_Diamond"));
                UIMessage.ShowDialog(str, CreateShopPanel, CancleMessage);
                break;
            case (int)eMessageType.User_Vitality_Not_Enough:
                str = LocalizationHelper.GetValue("DialogText07");
                // The price grows with each purchase: base cost plus increase times purchases so
                // far. For example, 50 + 10 × 2 = 70.
                str = string.Format(str, mVitalityData.mCostNumber + mVitalityData.mCostIncrease * PlayerDataManager.Instance.mPlayerData.mBuyVitalityTimes, GetCoinStr(mVitalityData.mCostType), mVitalityData.mGetVitalityNum, LocalizationHelper.GetValue("ID_Physical"));
                // Confirming sends the buy-vitality request.
                UIMessage.ShowDialog(str, C2S_BuyVitality, CancleMessage);
                break;
            case (int)eMessageType.ERROR_CODE_NO_USER:
                // This and the other session-level failures offer only QuitLogin, which returns to
                // the login scene.
                str = LocalizationHelper.GetValue("201003");
                UIMessage.ShowDialog(str, QuitLogin);
                break;
            case (int)eMessageType.ERROR_ITEM_NOT_ENOUGH:
                str = LocalizationHelper.GetValue("200510");
                UIMessage.ShowDialog(str, CancleMessage);
                // Logs the text as an error as well as showing it.
                Debug.LogError(str);
                break;
            case (int)eMessageType.ERROR_CODE_SESSION_EXPIRED:
                str = LocalizationHelper.GetValue("201800");
                UIMessage.ShowDialog(str, QuitLogin);
                break;
            case (int)eMessageType.TIME_OUT:
                // The English text itself is the localization key.
                str = LocalizationHelper.GetValue("couldn't connect to host");
                UIMessage.ShowDialog(str, QuitLogin);
                break;
            default:
                // Codes with no case are logged and shown raw, with the code number.
                LoggerHelper.Error("LoginError : " + code);
                UIMessage.ShowDialog("LoginError : " + code, CancleMessage);
                break;
        }
    }
    #endregion

    #region 重新获取当前所有面板数据
    public void FreshUIData()
    {
        // Called from S2C_BuyGoods after a purchase, among other places.
        for (int i = 0; i < mCurrentPanelList.Count; i++)
        {
            mCurrentPanelList[i].FreshUIData();
        }
    }

    public void AddShowPanel(UIBasePanel panel)
    {
        // A panel that is already listed is ignored, so each panel refreshes once.
        if (!mCurrentPanelList.Contains(panel))
        {
            mCurrentPanelList.Add(panel);
        }
    }

    public void RemovePanel(UIBasePanel panel)
    {
        if (mCurrentPanelList.Contains(panel))
        {
            mCurrentPanelList.Remove(panel);
        }
    }
    #endregion   

    /// <summary>
    /// 退出到登陆页面
    /// </summary>
    public static void QuitLogin()
    {
        // Restores normal time scale before quitting the game and loading the login scene.
        Time.timeScale = 1;
        IScene.QuitGame();
        LoadingScene.Load(eGameScene.GS_LOGIN_SCENE);
    }

    /// <summary>
    /// 钱不够显示信息
    /// </summary>
    public bool ReduseMessage(eMoneyType type, int num)
    {
        // Returns true when the player holds at least num. Otherwise it shows the matching
        // not-enough dialog and returns false. Types other than coin and jewel always give false
        // and show nothing.
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        switch (type)
        {
            case eMoneyType.Coin:
                if (data.mGold < num)
                {
                    ShowMessage((int)eMessageType.Gold_Not_Enough);
                }
                else
                {
                    return true;
                }
                break;
            case eMoneyType.Jewel:
                if (data.mJewel < num)
                {
                    ShowMessage((int)eMessageType.Jewel_Not_Enough);
                }
                else
                {
                    return true;
                }
                break;
        }

        return false;
    }  

    private void CancleMessage()
    {
        // While the shop panel is open the battle stays paused; it resumes only when no shop is
        // showing.
        if (mShopPanel != null && mShopPanel.gameObject.activeSelf)
        {
            return;
        }
        if (AppContext.Instance.GameScene == eGameScene.GS_BATTLE_SCENE)
        {
            BattleScene.IsPause = false;
        }
    }

    #region 发送协议
    //购买体力
    public void C2S_BuyVitality()
    {
        // Has no fields; the wait panel is shown with 3 seconds after sending.
        Message_BuyPower message = new Message_BuyPower();
        Net.Instance.Send(message);
        UIMessage.ShowWaitPanel(3.0f);
    }

    //进入游戏
    public void C2S_EnterGame(eEnterGameType gameType)
    {
        // Both kinds take their target ID from AppContext.PendingOpenSceneID, which must be set
        // beforehand. Other types send nothing but still show the wait panel.
        switch (gameType)
        {
            case eEnterGameType.Normal:
                Message_EnterBattle enter = new Message_EnterBattle();
                enter.mCheckPointID = AppContext.PendingOpenSceneID;
                Net.Instance.Send(enter);
                break;
            case eEnterGameType.Daily:
                Message_EnterDailyBattle daily = new Message_EnterDailyBattle();
                daily.mDungeonID = AppContext.PendingOpenSceneID;
                Net.Instance.Send(daily);
                break;
        }
        
        UIMessage.ShowWaitPanel(3.0f);
    }
    public void S2C_EnterGame()
    {
        // Reply handler: loads the battle scene for the pending ID.
        LoggerHelper.Log("关卡： " + AppContext.PendingOpenSceneID);
        LoadingScene.Load(eGameScene.GS_BATTLE_SCENE);
    }

    //邮件请求
    public void C2S_MailInfo()
    {
        Message_MailList message = new Message_MailList();
        List<MailData> list = PlayerDataManager.Instance.mPlayerData.mMailInfoList;
        // Sends the ID of the first stored mail, or 0 when none is stored.
        if (list != null && list.Count > 0)
        {
            message.mMailID = list[0].mID;
        }
        else
        {
            message.mMailID = 0;
        }
        Net.Instance.Send(message);
    }

    /// <summary>
    /// 获取商品信息
    /// </summary>
    public void C2S_GetGoodsData(eGoodsType type)
    {
        mGoodsType = type;
        Message_ShopList message = new Message_ShopList();
        message.mShopType = (ushort)mGoodsType;
        Net.Instance.Send(message);
        // Only non-shop requests show the wait panel.
        if (type != eGoodsType.Shop)
        {
            UIMessage.ShowWaitPanel(3.0f);
        }        
    }
    public void S2C_GetGoodsData(Message_ShopList.MessageResult result)
    {
        // Routes the reply by the kind saved in C2S_GetGoodsData; other kinds are ignored.
        switch (mGoodsType)
        {
            case eGoodsType.Shop:
                PlayerDataManager.Instance.mPlayerData.S2C_GetGoodsData(result);
                break;
            case eGoodsType.Gun:
                UIRoleUpgradePanel.Instance.S2C_GetGunData(result);
                break;
        }        
    }

    /// <summary>
    /// 购买
    /// </summary>
    public void C2S_BuyGoods(eGoodsType type, int id)
    {
        // Saved so that S2C_BuyGoods sends the reply to the right panel.
        mGoodsType = type;
        Message_BuyItem message = new Message_BuyItem();
        message.mShopID = id;
        Net.Instance.Send(message);
        UIMessage.ShowWaitPanel(3.0f);
    }
    public void S2C_BuyGoods()
    {
        switch (mGoodsType)
        {
            case eGoodsType.Shop:
                UIShopPanel.Instance.S2C_BuyGoods();
                break;
            case eGoodsType.Gun:
                UIRoleUpgradePanel.Instance.S2C_BuyGun();
                break;
        }
        // Refreshes every registered panel after the panel-specific handling.
        FreshUIData();
    }
    #endregion

    #region 体力增加
    private void UpdateVitality()
    {
        if (PlayerDataManager.Instance == null)
        {
            return;
        }

        if (PlayerDataManager.Instance.mPlayerData == null)
        {
            return;
        }

        // At or above the cap the timer is frozen and the countdown reads 00:00. Counting resumes
        // from the last value once vitality drops.
        if (PlayerDataManager.Instance.mPlayerData.mVitality >= GameConfig.MAX_VITALITY)
        {
            mCountDown = "00:00";
            return;
        }    

        // Counts down until zero or below, then restarts at the full interval and calls
        // AddVitality. Leftover negative time is dropped, so -0.02 becomes exactly the interval.
        if (this.mTimer > 0)
        {
            this.mTimer -= Time.deltaTime;
        }
        else
        {
            this.mTimer = mVitalityData.mIntervalTime;
            PlayerDataManager.Instance.mPlayerData.AddVitality(eReceiveVitalityType.System);
        }

        // Truncated to whole seconds and shown with only the minute and second parts: 125.7
        // becomes 02:05.
        TimeSpan span = new TimeSpan(0, 0, (int)this.mTimer);
        mCountDown = span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00");
    }
    #endregion   

    public Camera GetUICamera()
    {
        // Found once by the UICamera tag.
        if (null == mUICamera)
        {
            GameObject uiCameraObj = GameObject.FindGameObjectWithTag("UICamera");
            mUICamera = uiCameraObj.GetComponent<Camera>();
        }
        return mUICamera;
    }

    public Camera GetMessageCamera()
    {
        Camera camera = null;
        // Looked up by tag on every call; returns null when no object has the tag.
        GameObject obj = GameObject.FindGameObjectWithTag("MessageCamera");
        if (null != obj)
        {
            camera = obj.GetComponent<Camera>();
        }
        return camera;
    }

    #region 检查邮件时间是否到达20分钟
    /// <summary>
    /// 检查邮件时间是否到达20分钟
    /// </summary>
    public bool CheckMailMsgTime()
    {
        // True at most once per 20 minutes. When more than 20 minutes have passed, it restarts the
        // window and returns true.
        System.TimeSpan span = System.DateTime.Now - mMailMsgTime;
        double total = span.TotalMinutes;
        if (total > 20)
        {
            mMailMsgTime = System.DateTime.Now;
            return true;
        }
        return false;
    }
    #endregion

    /// <summary>
    /// Accumulates frame time toward one-second ticks.
    /// </summary>
    private float mViralTimer;
    public void UpdateViralGrow()
    {
        // Runs only in the battle scene, after the game has started and while it is not paused.
        if (BattleScene.IsPause || !BattleScene.IsGameStart || AppContext.Instance.GameScene != eGameScene.GS_BATTLE_SCENE)
        {
            return;
        }
        if (Player.GetPlayer.Viral >= Player.GetPlayer.MaxViral)
        {
            return;
        }
        mViralTimer += Time.deltaTime;
        // Once a second it adds DEFAULT_VIRAL_SPEED, clamps to MaxViral and updates the battle UI.
        // Any time past one second is dropped.
        if (mViralTimer >= 1.0f)
        {
            mViralTimer = 0.0f;
            Player.GetPlayer.Viral += GameConfig.DEFAULT_VIRAL_SPEED;
            if (Player.GetPlayer.Viral > Player.GetPlayer.MaxViral)
            {
                Player.GetPlayer.Viral = Player.GetPlayer.MaxViral;
            }
            BattleScene.Instance.UIBattleScene.SetViral(Player.GetPlayer.Viral, Player.GetPlayer.MaxViral);
        }
    }
    
}
