/*
 * Runs the skill screen: a row of equipment slots, a scrolling list of all skills, an info card
 * for the selected skill, and a detail view comparing the current and next level. Init rebuilds
 * both grids, reusing existing children and instantiating more from mSkillItem when needed, and
 * then selects a starting skill. OnItemClick keeps mCurrentItem and the info card in step. An
 * upgrade goes from OnUpgradeClick, which opens the detail view, through OnUpGradeButton and
 * SendUpGradeMessage, which check the cost and send the request. UpGradeSuccess then updates the
 * tile, refreshes the card and plays the effect. HidePanel refreshes SmallLevelDetail and saves
 * the slot list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI技能面板
/// </summary>
public class UISkillUpgradePanel : UIBasePanel
{
    public const string SKILL_UPGRADE_PANEL_PATH = "UI/MainUI/UISkillUpgradePanel";

    /// <summary>
    /// Set by the first instance to wake and cleared on destroy. UISkillItem reaches the panel
    /// through it.
    /// </summary>
    public static UISkillUpgradePanel Instance;

    public GameObject mInfo;
    public GameObject mDetail;
    public GameObject mMaxSprite;

    //粒子效果
    public ParticleSystem mEffect;

    public UIButton mHideBtn;
    public UIButton mUpgradeBtn;
    public UIScrollView mScrollView;

    public UIGrid mMySkillGrid;
    public UIGrid mAllSkillGrid;
    public UILabel mPlayerLevel;
    public UILabel mNeedMoney;

    public UISkillInfo mSkillInfo;
    public UISkillInfo mSkillDetailInfo;
    public UISkillInfo mSkillNextDetailInfo;
    public UISkillItem mSkillItem;

    /// <summary>
    /// 解锁slot数据，当可能要解锁slot时，保存此id
    /// </summary>
    public SkillDeblockingData mDeblockData;

    public VoidDelegate mEquipCallback;

    private UISkillItem mCurrentItem;
    /// <summary>
    /// Kept from Init so HidePanel knows whether to reopen the small level detail, and so
    /// OnButtonBack can rebuild with the same value.
    /// </summary>
    private bool mIsOpenSmallLevelPanel;

    void Awake()
    {
        if (null == Instance)
        {
            Instance = this;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Instance = null;
    }

    public void Init(bool isOpenSmallLevelPanel)
    {
        FreshUIData();

        mIsOpenSmallLevelPanel = isOpenSmallLevelPanel;

        List<HaveSkillInfo> mHaveSkillData = PlayerDataManager.Instance.mPlayerData.mHaveSkills;
        bool isFirst = true;
        int k = 0;

        InitPlayerSkill();

        int childCount = mAllSkillGrid.transform.childCount;
        foreach (KeyValuePair<int, Dictionary<int, SkillAppearanceData>> item in SkillAppearanceDataManager.Instance.MetaDataMap)
        {
            // Each skill's level-1 appearance row stands for the whole skill. item.Value must
            // contain key 1, or the indexer throws.
            SkillConfigData tmpData = SkillConfigDataManager.Instance.GetMetaData(item.Value[1].mSkillID, 1);
            // A missing config row is only logged, and the loop still builds the tile.
            if (tmpData == null)
            {
                Debug.LogError("Skill ID :" + item.Value[1].mSkillID + " is Null!");
            }

            //老版本boss作为基础技能不再显示了
            if (item.Value[1].mSkillID >= 100000)
            {
                continue;
            }

            UISkillItem skillItem = null;
            k++;
            // k counts the skills shown so far. Once it passes the existing child count, new tiles
            // are instantiated: with 5 children, the 6th shown skill is created.
            bool create = k > childCount;

            if (!create)
            {
                skillItem = mAllSkillGrid.transform.GetChild(k - 1).GetComponent<UISkillItem>();
            }
            if (!PlayerDataManager.Instance.mPlayerData.IsSkillLocked(item.Value[1].mSkillID))
            {
                if (!create)
                {
                    skillItem.Init(-1, item.Value[1].mSkillID, eEquipSkillType.AllSkill, true);
                }
                else
                {
                    skillItem = CreateSkillItem(-1, item.Value[1].mSkillID, mAllSkillGrid.transform, eEquipSkillType.AllSkill, true);
                }
                skillItem.GetComponent<BoxCollider>().size = new Vector3(150, 150, 1f);
            }
            else
            {
                if (!create)
                {
                    skillItem.Init(-1, item.Value[1].mSkillID, eEquipSkillType.AllSKillLock, false);
                }
                else
                {
                    skillItem = CreateSkillItem(-1, item.Value[1].mSkillID, mAllSkillGrid.transform, eEquipSkillType.AllSKillLock, false);
                }
                skillItem.GetComponent<BoxCollider>().size = new Vector3(150, 150, 1f);
            }

            // For the starting selection, with no owned skills the first listed tile is chosen.
            // Otherwise it is the tile whose ID matches the last entry in mHaveSkills. If no tile
            // matches, mCurrentItem keeps its earlier value.
            if (isFirst)
            {
                if (mHaveSkillData.Count <= 0)
                {
                    mCurrentItem = skillItem;
                    OnItemClick(mCurrentItem.gameObject);
                    isFirst = false;
                }
                else if (skillItem.mSkillID == mHaveSkillData[mHaveSkillData.Count - 1].mID)
                {
                    mCurrentItem = skillItem;
                    OnItemClick(mCurrentItem.gameObject);
                    isFirst = false;
                }
            }
        }
        mAllSkillGrid.Reposition();
        mAllSkillGrid.repositionNow = true;

        //清除新技能标记
        List<HaveSkillInfo> tmpHaveSkillList = PlayerDataManager.Instance.mPlayerData.mHaveSkills;
        for (int j = 0; j < tmpHaveSkillList.Count; j++)
        {
            if (tmpHaveSkillList[j].mIsNew)
            {
                tmpHaveSkillList[j].mIsNew = false;
            }
        }

        UILevelPanel.Instance.CheckSkillNote();
    }

    //刷新金币
    public override void FreshUIData()
    {
        mNeedMoney.text = PlayerDataManager.Instance.mPlayerData.mGold.ToString();
    }

    /// <summary>
    /// 创建装备槽里的技能
    /// </summary>
    public override void InitPlayerSkill()
    {
        //创建装备栏
        int k = 0;
        int childCount = mMySkillGrid.transform.childCount;
        UISkillItem item = null;
        // Slot i maps to the i-th grid child and is passed as the index, so locked slots can find
        // their deblocking row.
        for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; i++)
        {
            k++;
            bool create = k > childCount;

            if (PlayerDataManager.Instance.mPlayerData.IsSkillSlotLocked(i))
            {
                if (!create)
                {
                    item = mMySkillGrid.transform.GetChild(k - 1).GetComponent<UISkillItem>();
                    item.Init(i, -1, eEquipSkillType.MySKillLock);
                }
                else
                {
                    CreateSkillItem(i, -1, mMySkillGrid.transform, eEquipSkillType.MySKillLock, false);
                }
            }
            else
            {
                if (!create)
                {
                    item = mMySkillGrid.transform.GetChild(k - 1).GetComponent<UISkillItem>();
                    // mSkillSlots must have an entry at every unlocked slot index.
                    item.Init(i, PlayerDataManager.Instance.mPlayerData.mSkillSlots[i], eEquipSkillType.MySkill, true);
                }
                else
                {
                    CreateSkillItem(i, PlayerDataManager.Instance.mPlayerData.mSkillSlots[i], mMySkillGrid.transform, eEquipSkillType.MySkill, true);
                }
            }
        }
        mMySkillGrid.Reposition();
        mMySkillGrid.repositionNow = true;
    }

    public void OnMoveEnd()
    {
        if (mEquipCallback != null)
        {
            mEquipCallback();
        }
    }

    private UISkillItem CreateSkillItem(int index, int skillId, Transform grid, eEquipSkillType type, bool canDrag)
    {
        UISkillItem item = Instantiate(mSkillItem);
        item.name = "item " + skillId;
        // The tile is parented with local position zero and scale one, and the grid's Reposition
        // then lays the tiles out.
        item.transform.parent = grid;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.Init(index, skillId, type, canDrag);
        return item;
    }

    //选中指定技能
    public void LockCurSkill(int id)
    {
        // Only the all-skills grid is searched, not the equipment slots.
        UISkillItem item = GetItemBySkillID(id);
        mCurrentItem.OnChooseItem(false);
        mCurrentItem = item;
        mCurrentItem.OnChooseItem(true);
    }

    public UISkillItem GetItemBySkillID(int id)
    {
        for (int i = 0; i < mAllSkillGrid.transform.childCount; ++i)
        {
            UISkillItem tmpItem = mAllSkillGrid.transform.GetChild(i).GetComponent<UISkillItem>();
            if (tmpItem.mSkillID == id)
            {
                return tmpItem;
            }
        }
        return null;
    }

    /// <summary>
    /// 点击技能
    /// </summary>
    public void OnItemClick(GameObject sender)
    {
        bool enableUpgrade = true;

        UISkillItem tmpItem = sender.GetComponent<UISkillItem>();
        if (null == sender || null == mCurrentItem || null == tmpItem)
        {
            return;
        }

        // Clicks on locked slots and on equipped tiles with ID 0 are ignored, as is any click
        // while the current tile has ID 0. In each case the selection stays as it was.
        if (tmpItem.mSkillType == eEquipSkillType.MySKillLock)
        {
            return;
        }

        //不能点竖着的2个增益技能
        if (tmpItem.mSkillType == eEquipSkillType.MySkill && tmpItem.mSkillID == 0)
        {
            return;
        }

        if (mCurrentItem.mSkillID == 0)
        {
            return;
        }

        mCurrentItem.OnChooseItem(false);
        mCurrentItem = tmpItem;
        mCurrentItem.OnChooseItem(true);

        // Upgrade is disabled for locked skills and for skills at the maximum level. The card
        // shows the tile's own level.
        if (tmpItem.mSkillType == eEquipSkillType.AllSKillLock || 
            tmpItem.mSkillType == eEquipSkillType.MySKillLock || 
            tmpItem.mLevel == GameConfig.MAX_SKILL_LEVEL)
        {
            enableUpgrade = false;
        }

        mSkillInfo.Init(tmpItem.mSkillID, tmpItem.mLevel, false, enableUpgrade);
    }

    /// <summary>
    /// 点击升级
    /// </summary>
    public void OnUpgradeClick()
    {
        //跳转到下个界面
        mInfo.SetActive(false);
        mDetail.SetActive(true);
        mPlayerLevel.text = "Lv." + PlayerDataManager.Instance.mPlayerData.mChariotLevel.ToString();

        //初始化详细技能属性，显示升级之前的属性对比
        mSkillDetailInfo.Init(mCurrentItem.mSkillID, mCurrentItem.mLevel, false, mCurrentItem.mLevel < GameConfig.MAX_SKILL_LEVEL);
        // The tile's config is replaced by the row the card loaded, which SendUpGradeMessage later
        // reads for the skill ID.
        mCurrentItem.mConfigData = mSkillDetailInfo.mSkillData;

        // At the maximum level there is no next card. It is hidden, the max marker is shown, and
        // the gold label is not refreshed.
        if (mCurrentItem.mLevel >= GameConfig.MAX_SKILL_LEVEL)
        {
            mSkillNextDetailInfo.gameObject.SetActive(false);
            mMaxSprite.SetActive(true);
            return;
        }

        mNeedMoney.text = PlayerDataManager.Instance.mPlayerData.mGold.ToString();
        mMaxSprite.SetActive(false);
        mSkillNextDetailInfo.gameObject.SetActive(true);
        // checkColor true tints the next card's level label, since that level is above 1 whenever
        // the current level is at least 1.
        mSkillNextDetailInfo.Init(mCurrentItem.mSkillID, mCurrentItem.mLevel + 1, true);
    }

    /// <summary>
    /// 离开详情界面
    /// </summary>
    public void OnButtonBack()
    {
        mInfo.SetActive(true);
        mDetail.SetActive(false);

        // Coming back rebuilds the whole screen, so the grids and card show any level that changed
        // while the detail view was open.
        Init(mIsOpenSmallLevelPanel);
    }

    /// <summary>
    /// 点击了升级到下一等级按钮
    /// </summary>
    public void OnUpGradeButton()
    {
        // 最高级的话返回
        if (mCurrentItem.mNextConfigData == null)
        {
            return;
        }

        //发送升级技能消息
        SendUpGradeMessage();
    }

    /// <summary>
    /// 发送升级技能信息
    /// </summary>
    private void SendUpGradeMessage()
    {
        // ReduseMessage decides from the next level's currency and cost whether to go on. When it
        // returns false, nothing is sent.
        if (!GlobalUIManager.Instance.ReduseMessage(mCurrentItem.mNextConfigData.mMoneyType, mCurrentItem.mNextConfigData.mConsumption))
        {
            return;
        }

        Message_SkillLevelUp netMessage = new Message_SkillLevelUp();
        netMessage.mSkillID = mCurrentItem.mConfigData.mSkillID;
        Net.Instance.Send(netMessage);
        UIMessage.ShowWaitPanel();
    }

    /// <summary>
    /// 升级成功，刷新UI
    /// </summary>
    public void UpGradeSuccess()
    {
        // The local level and next-level row advance only if the player data accepts the upgrade.
        // The list tile and card are refreshed either way.
        if (PlayerDataManager.Instance.mPlayerData.UpgradeSkill(mCurrentItem.mSkillID))
        {
            mCurrentItem.mLevel++;
            if (mCurrentItem.mLevel == GameConfig.MAX_SKILL_LEVEL)
            {
                mCurrentItem.mLevelLab.text = "Lv.Max";
            }
            else
            {
                mCurrentItem.mLevelLab.text = "Lv." + mCurrentItem.mLevel;
            }
            mCurrentItem.mNextConfigData = SkillConfigDataManager.Instance.GetMetaData(mCurrentItem.mSkillID, mCurrentItem.mLevel + 1);
        }

        // Re-runs Init on the same skill's tile in the all-skills list, which reads the owned
        // level again from player data.
        UISkillItem tmpItem = GetItemBySkillID(mCurrentItem.mSkillID);
        if (null != tmpItem)
        {
            tmpItem.Init(tmpItem.mIndex, tmpItem.mSkillID, tmpItem.mSkillType, true);
        }

        // Selecting the current tile again redraws the info card at its new level.
        OnItemClick(mCurrentItem.gameObject);

        mEffect.Play(true);
        FreshUIData();
        InitPlayerSkill();
    }

    public void UnLockSuccess()
    {
        FreshUIData();
    }

    public void OpenHelpPanel()
    {
        GlobalUIManager.Instance.OpenHelpPanel(eHelpType.Skill);
    }

    public override void HidePanel()
    {
        base.HidePanel();
        // Only when the screen was opened from the small level panel does it reopen that detail
        // and reload role data.
        if (mIsOpenSmallLevelPanel)
        {
            UILevelPanel.Instance.mSmallLevelDetail.gameObject.SetActive(true);
            SmallLevelDetail.Instance.InitRoleData();
        }

        if (null != SmallLevelDetail.Instance)
        {
            SmallLevelDetail.Instance.InitSkillData();
        }

        //保存技能列表
        PlayerDataManager.Instance.mPlayerData.SaveSkillSlots();
    }

    public void EnableBtn(bool b)
    {
        // Turns the close button, the upgrade button and list scrolling on or off together.
        mHideBtn.enabled = b;
        mUpgradeBtn.enabled = b;
        mScrollView.enabled = b;
    }
}
