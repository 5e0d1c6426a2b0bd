/*
 * Main level screen. It shows the player's chariot level, gold, jewels, vitality and fight power,
 * and flags unread mail and new skills. It opens sub-panels for shop, skills, roles, chariot,
 * mail, daily challenges and equipment; each is created from a resource path on first use,
 * parented under this panel, cached in a field and initialised again every time it opens. Start
 * plays music and runs Init, which either hands control to the guide or, when a chapter is
 * pending, opens that chapter's detail view directly. Switching between the chapter list and a
 * chapter's detail toggles the mail, daily and left-side buttons together.
 */
using System.Collections.Generic;
using UnityEngine;

public class UILevelPanel : UIBasePanel
{
    /// <summary>
    /// Taken by the first instance to wake and cleared in OnDestroy.
    /// </summary>
    public static UILevelPanel Instance;
    public UILabel mLevelLab;
    public UILabel mGoldLab;
    public UILabel mJewelLab;
    public UILabel mVitalityLab;
    public UISprite mVitality;
    public UILabel mCountDown;
    public GameObject mNewPlayerPanel;
    public UILabel mGuideContent;
    public GameObject mLeftButton;
    public UIButton mMailButton;
    public UIButton mDailyButton;
    public GameObject mMailNote;
    public GameObject mSkillNote;
    public UILabel mFightLab;
    public SmallLevelDetail mSmallLevelDetail;
    public UIBigLevelDetail mBigLevelDetail;
    public UIBigLevelPanel mBigLevelPanel;

    /// <summary>
    /// Cached sub-panels, null until their Open method first creates them.
    /// </summary>
    UIShopPanel mShopPanel;
    UISkillUpgradePanel mUISkillUpgradePanel;
    UIEquipUpgradePanel mUIEquipUpgradePanel;
    UIRoleUpgradePanel mUIRoleUpgradePanel;
    UIMailPanel mUIMailPanel;
    UIDailyPanel mUIDailyPanel;
    UIChariotEquipPanel mUIChariotEquipPanel;
    void Awake()
    {
        if (null == Instance)
        {
            Instance = this;
        }
    }
    void Start()
    {
        AudioManager.PlayMusic("1");
        Init();
    }
    void Update()
    {
        if (null != GlobalUIManager.Instance)
        {
            // The countdown text is copied from the UI manager every frame.
            mCountDown.text = GlobalUIManager.Instance.mCountDown;
        }
    }

    public void Init()
    {
        FreshUIData();
        GlobalUIManager.Instance.C2S_MailInfo();
        // CheckMailNote reads the mail list already held in player data.
        CheckMailNote();
        CheckSkillNote();
        // During the guide, the guide takes over, and both the pending-chapter jump and the notice
        // check below are skipped.
        if (GuideManager.Instance.mIsInGuide)
        {
            GuideManager.Instance.CheckGuideStart();
            return;
        }
        else
        {
            // -1 means no chapter is pending. Otherwise the screen opens straight on that
            // chapter's detail with the same button changes as OpenBigDetailLevel, but it keeps
            // the stored chapter ID instead of reading the list's index.
            if (AppContext.PendingOpenChapterID != -1)
            {
                mMailButton.enabled = false;
                mDailyButton.enabled = false;
                mLeftButton.SetActive(false);
                mBigLevelDetail.gameObject.SetActive(true);
                mBigLevelPanel.gameObject.SetActive(false);
                Debug.Log("章节====>" + AppContext.PendingOpenChapterID);
                mBigLevelDetail.Init();
            }

        }
        PlayerDataManager.Instance.mPlayerData.CheckShowNotice();
    }

    public override void FreshUIData()
    {
        mLevelLab.text = PlayerDataManager.Instance.mPlayerData.mChariotLevel.ToString();
        mGoldLab.text = PlayerDataManager.Instance.mPlayerData.mGold.ToString();
        mJewelLab.text = PlayerDataManager.Instance.mPlayerData.mJewel.ToString();
        mVitalityLab.text = PlayerDataManager.Instance.mPlayerData.mVitality + " / " + GameConfig.MAX_VITALITY;
        // Both values are cast to float so the division is not integer division. For example, 30
        // vitality with a maximum of 120 fills a quarter of the bar.
        mVitality.fillAmount = (float)PlayerDataManager.Instance.mPlayerData.mVitality / (float)GameConfig.MAX_VITALITY;
        mFightLab.text = PlayerDataManager.Instance.mPlayerData.GetFightCapacity().ToString();
    }

    public void CheckMailNote()
    {
        // The badge is hidden first and shown at the first unread mail, so an empty list leaves it
        // hidden.
        mMailNote.SetActive(false);
        List<MailData> infos = PlayerDataManager.Instance.mPlayerData.mMailInfoList;
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].mReadFlag == false)
            {
                mMailNote.SetActive(true);
                break;
            }
        }
    }
    public void CheckSkillNote()
    {
        // Same pattern as the mail badge: it is shown if any owned skill is flagged new.
        mSkillNote.SetActive(false);
        List<HaveSkillInfo> infos = PlayerDataManager.Instance.mPlayerData.mHaveSkills;
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].mIsNew)
            {
                mSkillNote.SetActive(true);
                break;
            }
        }
    }

    // 开启充值商城
    public void OpenShopPanel()
    {
        // Opens the jewel tab, the same as OpenJewelPanel.
        GlobalUIManager.Instance.OpenShopPanel(eShopTagType.Tag_Jewel);
    }
    // 开启充值商城
    public void OpenGoldPanel()
    {
        GlobalUIManager.Instance.OpenShopPanel(eShopTagType.Tag_Coin);
    }
    // 开启充值商城
    public void OpenJewelPanel()
    {
        GlobalUIManager.Instance.OpenShopPanel(eShopTagType.Tag_Jewel);
    }
    // 开启购买体力界面
    public void OpenVitalityPanel()
    {
        if (null != GlobalUIManager.Instance)
        {
            VitalityMetaData data = GlobalUIManager.Instance.mVitalityData;
            // No dialog opens while the vitality metadata is missing.
            if (null == data)
            {
                return;
            }
            string dialogtxt = LocalizationHelper.GetValue("DialogText07");
            // The price grows with each purchase: base cost plus increase times purchases made.
            // For example, base 50, increase 10 and two earlier buys give 70.
            dialogtxt = string.Format(dialogtxt, (data.mCostNumber + data.mCostIncrease * PlayerDataManager.Instance.mPlayerData.mBuyVitalityTimes)
                , GlobalUIManager.Instance.GetCoinStr(data.mCostType), data.mGetVitalityNum, LocalizationHelper.GetValue("ID_Physical"));
            // Confirming the dialog calls the UI manager's buy-vitality request; the cancel
            // callback is null.
            UIMessage.ShowDialog(dialogtxt, GlobalUIManager.Instance.C2S_BuyVitality, null);
        }
    }

    // 开启技能界面
    public void OpenSkillPanel()
    {
        OpenSkillUpgradePanel();
    }
    public void OpenSkillUpgradePanel()
    {
        bool isNeedReset = false;
        // If the small level detail is visible, it is hidden first, and isNeedReset passes that
        // fact to the sub-panel's Init; the role and chariot openers do the same.
        if (mSmallLevelDetail.isActiveAndEnabled)
        {
            isNeedReset = true;
            mSmallLevelDetail.gameObject.SetActive(false);
        }
        if (null == mUISkillUpgradePanel)
        {
            // This sub-panel loads from a literal path, while the others use R constants.
            mUISkillUpgradePanel = GameObjectHelper.Create<UISkillUpgradePanel>("UI/MainUI/UISkillUpgradePanel");
            GameObjectHelper.AddChild(transform, mUISkillUpgradePanel.transform, true, true);
        }
        mUISkillUpgradePanel.gameObject.SetActive(true);

        mUISkillUpgradePanel.Init(isNeedReset);
    }
    public void OpenRoleUpgradePanel()
    {
        bool isNeedReset = false;
        if (mSmallLevelDetail.isActiveAndEnabled)
        {
            isNeedReset = true;
            mSmallLevelDetail.gameObject.SetActive(false);
        }
        if (null == mUIRoleUpgradePanel)
        {
            mUIRoleUpgradePanel = GameObjectHelper.Create<UIRoleUpgradePanel>(R.UI.MainUI.UIRoleUpgradePanel);
            GameObjectHelper.AddChild(transform, mUIRoleUpgradePanel.transform, true, true);
        }
        mUIRoleUpgradePanel.gameObject.SetActive(true);

        mUIRoleUpgradePanel.Init(isNeedReset);
    }
    /// <summary>
    /// 战车界面
    /// </summary>
    public void OpenChariotPanel()
    {
        bool isNeedReset = false;
        if (mSmallLevelDetail.isActiveAndEnabled)
        {
            isNeedReset = true;
            mSmallLevelDetail.gameObject.SetActive(false);
        }
        if (null == mUIChariotEquipPanel)
        {
            mUIChariotEquipPanel = GameObjectHelper.Create<UIChariotEquipPanel>(R.UI.MainUI.UIChariotEquipPanel);
            GameObjectHelper.AddChild(transform, mUIChariotEquipPanel.transform, true, true);
        }
        mUIChariotEquipPanel.gameObject.SetActive(true);

        mUIChariotEquipPanel.Init(isNeedReset);
    }
    /// <summary>
    /// 开启邮件界面
    /// </summary>
    public void OpenMailPanel()
    {
        if (null == mUIMailPanel)
        {
            mUIMailPanel = GameObjectHelper.Create<UIMailPanel>(R.UI.MainUI.UIMailPanel);
            GameObjectHelper.AddChild(transform, mUIMailPanel.transform, true, true);
        }
        mUIMailPanel.gameObject.SetActive(true);
        // The mail panel requests its own mail info each time it opens.
        mUIMailPanel.C2S_MailInfo();
    }

    /// <summary>
    /// 开启活动界面
    /// </summary>
    public void OpenDailyPanel()
    {
        if (null == mUIDailyPanel)
        {
            mUIDailyPanel = GameObjectHelper.Create<UIDailyPanel>(R.UI.MainUI.UIDailyPanel);
            GameObjectHelper.AddChild(transform, mUIDailyPanel.transform, true, true);
        }
        mUIDailyPanel.gameObject.SetActive(true);
        // Init runs on every open; UIDailyPanel clears its items on disable, so they are not
        // duplicated.
        mUIDailyPanel.Init();
    }

    public void OpenEquipUpgradePanel()
    {
        if (null == mUIEquipUpgradePanel)
        {
            mUIEquipUpgradePanel = GameObjectHelper.Create<UIEquipUpgradePanel>(R.UI.MainUI.UIEquipUpgradePanel);
            GameObjectHelper.AddChild(transform, mUIEquipUpgradePanel.transform, true, true);
        }
        mUIEquipUpgradePanel.gameObject.SetActive(true);
        mUIEquipUpgradePanel.Init();
    }

    // 开启章节详情
    public void OpenBigDetailLevel()
    {
        mMailButton.enabled = false;
        mDailyButton.enabled = false;
        mLeftButton.SetActive(false);
        mBigLevelDetail.gameObject.SetActive(true);
        mBigLevelPanel.gameObject.SetActive(false);
        // Storing the index in AppContext lets a later Init of this panel reopen the same chapter.
        AppContext.PendingOpenChapterID = mBigLevelPanel.mCurrentIndex;
        Debug.Log("章节====>" + AppContext.PendingOpenChapterID);
        mBigLevelDetail.Init();
    }

    // 关闭章节详情
    public void OnBackBigLevel()
    {
        // Reverses the button and view changes of OpenBigDetailLevel and leaves
        // PendingOpenChapterID untouched.
        mMailButton.enabled = true;
        mDailyButton.enabled = true;
        mLeftButton.SetActive(true);
        mBigLevelDetail.gameObject.SetActive(false);
        mBigLevelPanel.gameObject.SetActive(true);
    }

    public override void OnDestroy()
    {
        // Clears the static instance and cached sub-panel references before the base call
        // unregisters the panel.
        Instance = null;
        mShopPanel = null;
        mUISkillUpgradePanel = null;
        mUIEquipUpgradePanel = null;
        mUIRoleUpgradePanel = null;
        mUIMailPanel = null;
        mUIChariotEquipPanel = null;
        base.OnDestroy();

    }

}
