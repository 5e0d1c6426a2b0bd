/*
 * Represents one skill tile, used both in the equipment slot row and in the all-skills list. Init
 * records the slot index, skill ID and tile type, and looks up the player's owned level (1 when
 * not owned). It also loads the appearance row, the current config row and the next-level config
 * row, then sets the icon, labels and lock visuals according to the type. For a locked slot,
 * OnUnLock checks the chariot level against the unlock data and asks for confirmation. SendMessage
 * then sends the unlock request and shows the wait panel. OnClick hands the selection to
 * UISkillUpgradePanel.
 */
using UnityEngine;

/// <summary>
/// skillId为-1时表示是一个空的slot
/// </summary>
public class UISkillItem : BaseSkillItem
{
    public UISprite mIcon;
    public GameObject mLevelBack;
    public UILabel mLevelLab;
    public UISprite mChooseSprite;
    public UIButton mLockButton;
    public UILabel mRoleLevel;
    public UIBasePanel mSkillPanel;
    public GameObject mEffect;
    public GameObject mSkillNote;

    /// <summary>
    /// 除了全部技能的item，其它的都有一个灰色锁
    /// 锁上有个价格，一个钻石和金币的图标
    /// 当点了解锁按钮就会调服务器的解锁
    /// </summary>
    public UILabel mLockLab;
    public UISprite mLockSprite;

    [HideInInspector]
    public int mLevel;

    public SkillAppearanceData mAppearanceData;
    public SkillConfigData mConfigData;
    public SkillConfigData mNextConfigData;

    /// <summary>
    /// 创建技能的item初始化
    /// </summary>
    public void Init(int index, int skillId, eEquipSkillType type, bool canDrag = false)
    {
        // These fields come from BaseSkillItem. The panel reads mSkillID and mSkillType back to
        // decide what a click may do.
        mIndex = index;
        mSkillID = skillId;
        mSkillType = type;

        mEffect.SetActive(false);

        HaveSkillInfo tmpSkillInfo = PlayerDataManager.Instance.mPlayerData.GetHaveSkillInfoByID(skillId);
        // Skills the player does not own still display their level-1 data.
        mLevel = tmpSkillInfo != null ? tmpSkillInfo.mLevel : 1;

        mAppearanceData = SkillAppearanceDataManager.Instance.GetMetaData(skillId, mLevel);
        mConfigData = SkillConfigDataManager.Instance.GetMetaData(skillId, mLevel);
        mNextConfigData = SkillConfigDataManager.Instance.GetMetaData(skillId, mLevel + 1);

        switch (type)
        {
            case eEquipSkillType.None:                     //空
                mIcon.gameObject.SetActive(false);
                break;
            case eEquipSkillType.AllSkill:                 //未装备的技能
                if ( mAppearanceData != null )
                {
                    mIcon.name = mAppearanceData.mSkillIcon;
                    mIcon.spriteName = mAppearanceData.mSkillIcon;
                    // Vector4.one converts to an opaque white tint, which undoes the grey given to
                    // locked tiles when a grid tile is reused.
                    ChangeColor(mIcon.GetComponent<UIButton>(), Vector4.one);
                }

                if (mLevel == GameConfig.MAX_SKILL_LEVEL)
                {
                    mLevelLab.text = "Lv.Max";
                    mLevelLab.color = Color.red;
                }
                else
                {
                    mLevelLab.text = "Lv." + mLevel;
                    mLevelLab.color = Color.white;
                }

                mLevelBack.SetActive(true);
                mLevelLab.gameObject.SetActive(true);
                mRoleLevel.gameObject.SetActive(false);
                mLockLab.gameObject.SetActive(false);
                mSkillNote.SetActive(false);
                // The new-skill marker shows only once, because the flag is cleared on the data as
                // soon as it is displayed.
                if (tmpSkillInfo != null && tmpSkillInfo.mIsNew)
                {
                    mSkillNote.SetActive(true);
                    tmpSkillInfo.mIsNew = false;
                }
                break;
            case eEquipSkillType.AllSKillLock:        //未装备的别锁技能
                if (mAppearanceData != null)
                {
                    mIcon.spriteName = mAppearanceData.mSkillIcon;
                    ChangeColor(mIcon.GetComponent<UIButton>(), new Color(0.5f, 0.5f, 0.5f, 1f));
                }
                // Locked tiles show the required level from the current config row, which is
                // dereferenced without the null check that mAppearanceData gets.
                mRoleLevel.text = "Lv." + mConfigData.mLimitLevel;
                mRoleLevel.gameObject.SetActive(true);
                mLevelLab.gameObject.SetActive(false);
                mLockLab.gameObject.SetActive(false);
                break;
            case eEquipSkillType.MySkill:                  //装备槽里的技能
                if (mAppearanceData != null)
                {
                    mIcon.spriteName = mAppearanceData.mSkillIcon;
                    mIcon.MakePixelPerfect();
                    UIButton button = mIcon.GetComponent<UIButton>();
                    if (null != button)
                    {
                        button.normalSprite = mAppearanceData.mSkillIcon;
                    }
                    mIcon.gameObject.SetActive(true);
                }
                else
                {
                    mIcon.gameObject.SetActive(false);
                }
                mLockLab.gameObject.SetActive(false);

                // A tile that was a locked slot before may still carry the OnUnLock click handler.
                // It is removed so that an equipped slot does not start an unlock.
                if (mLockButton.onClick.Contains(new EventDelegate(OnUnLock)))
                {
                    EventDelegate.Remove(mLockButton.onClick, OnUnLock);
                }
                break;
            case eEquipSkillType.MySKillLock:              //装备槽里的别锁技能
                // Only empty locked slots (ID -1) get the lock icon and the unlock handler.
                if (skillId == -1)
                {
                    mIcon.spriteName = "UI_ZDCJ_suodingjineng";
                    mIcon.MakePixelPerfect();
                    if (null != mLockButton)
                    {
                        EventDelegate.Add(mLockButton.onClick, OnUnLock);
                    }
                }
                // The deblocking row is found by slot index. If it is missing, Init returns here
                // and skips the icon sizing, drag flag, choose-sprite reset and activation at the
                // end.
                SkillDeblockingData data = SkillDeblockingDataManager.Instance.GetMetaData(index);
                if (data == null)
                {
                    return;
                }
                switch (data.mMoneyType)
                {
                    case eMoneyType.Coin:
                        mLockSprite.spriteName = "UI_TY_jinbi_x";
                        break;
                    case eMoneyType.Jewel:
                        mLockSprite.spriteName = "UI_TY_zuanshi_x";
                        break;
                }
                // F0 prints the price with no decimal places.
                mLockLab.text = data.mMoney.ToString("F0");
                mLockLab.gameObject.SetActive(true);
                //默认锁，只有达到战车等级时才会解锁
                CheckUnLock();
                break;
        }
        // Every path except the early return reaches this point, so drag is on only when the
        // caller passes canDrag true.
        mIcon.MakePixelPerfect();
        mIcon.GetComponent<DragSkillItem>().enabled = canDrag;
        mChooseSprite.gameObject.SetActive(false);
        gameObject.SetActive(true);
    }

    private void ChangeColor(UIButton button, Color color)
    {
        button.defaultColor = color;
        button.hover = color;
        button.pressed = color;
    }

    public void OnChooseItem(bool flag)
    {
        if (null != mChooseSprite)
        {
            mChooseSprite.gameObject.SetActive(flag);
        }
    }

    private void OnClick()
    {
        // Clicking clears the new-skill marker before the panel handles the selection.
        if (mSkillNote.activeSelf)
        {
            mSkillNote.SetActive(false);
        }
        UISkillUpgradePanel.Instance.OnItemClick(gameObject);
    }

    private void CheckUnLock()
    {
        SkillDeblockingData data = SkillDeblockingDataManager.Instance.GetSkillDeblockingBySlot(mIndex);
        if ( data != null )
        {
            //能解锁
            if ( PlayerDataManager.Instance.mPlayerData.mChariotLevel >= data.mLevel )
            {
                mEffect.SetActive(false);
            }
            else
            {
                mEffect.SetActive(false);
            }
        }
    }

    public void OnUnLock()
    {
        // Nothing happens while the guide check fails, the same check that disables the upgrade
        // button in UISkillInfo.
        if ( !GuideManager.Instance.EnableSkillPanelBtn() )
        {
            return;
        }

        // The slot comes from player data, not from this tile's mIndex. Whichever locked tile is
        // clicked, the request is for the slot this call returns.
        int index = PlayerDataManager.Instance.mPlayerData.LockSkillSlot();
        SkillDeblockingData data = SkillDeblockingDataManager.Instance.GetSkillDeblockingBySlot(index);
        if ( data != null )
        {
            if ( PlayerDataManager.Instance.mPlayerData.mChariotLevel >= data.mLevel )
            {
                // The row is stored on the panel before asking. DialogText03 is formatted with the
                // price and then the currency name. Confirming runs SendMessage, and the null
                // cancel callback does nothing.
                UISkillUpgradePanel.Instance.mDeblockData = data;
                string tip = LocalizationHelper.GetValue("DialogText03");
                tip = string.Format(tip, data.mMoney, GlobalUIManager.Instance.GetCoinStr(data.mMoneyType));
                UIMessage.ShowDialog(tip, SendMessage, null);
            }
            else
            {
                string tip = LocalizationHelper.GetValue("PromptText01");
                // PromptText01 receives the required chariot level.
                tip = string.Format(tip, data.mLevel);
                UIMessage.ShowDialog(tip);
            }
        }
    }

    private void SendMessage()
    {
        // No slot is set on the message before it is sent. The wait panel uses its default time of
        // 3.
        Message_UnlockSkillPosition netMessage = new Message_UnlockSkillPosition();
        Net.Instance.Send(netMessage);
        UIMessage.ShowWaitPanel();
    }
}
