/*
 * Fills one skill detail card for a given skill and level from the config and appearance tables.
 * Init is the only entry point: it loads both table rows, then fills the icon, name, level,
 * description, lock text and next-level price. It then optionally tints the level label through
 * CheckData and rebuilds the property grid through CreateSkillProp. The upgrade button follows
 * canUpgrade, but is switched off again whenever the guide check fails.
 */
using UnityEngine;

public class UISkillInfo : MonoBehaviour
{
    public UISprite mIcon;
    public UILabel mName;
    public UILabel mLevelLab;
    public UILabel mDescription;
    public UILabel mLockDesc;
    public UILabel mPrice;
    public UIButton mUpgradeButton;

    public UISkillPropItem mSkillItem;
    public UIGrid mPropGrid;
    public GameObject mBossFlag;

    public SkillConfigData mSkillData;
    public SkillConfigData mNextConfigData;

    private int mLevel;
    private SkillAppearanceData mAppearanceData;

    public void Init(int skillID, int level = 1, bool checkColor = false, bool canUpgrade = true)
    {
        // A level one past the maximum is ignored, and the card keeps whatever it showed before.
        if (level == GameConfig.MAX_SKILL_LEVEL + 1)
        {
            return;
        }
        mLevel = level;
        mSkillData = SkillConfigDataManager.Instance.GetMetaData(skillID, level);
        mAppearanceData = SkillAppearanceDataManager.Instance.GetMetaData(skillID, level);

        // If either table lacks this skill and level, the card is left untouched apart from mLevel
        // and the two data fields, which keep the failed lookups.
        if (mSkillData == null || mAppearanceData == null)
        {
            return;
        }

        mIcon.spriteName = mAppearanceData.mSkillIcon;
        mName.text = mAppearanceData.mSkillName;
        mBossFlag.SetActive(mSkillData.mBossType);

        // At the maximum level the price is hidden. Below it, the price shows the next level's
        // consumption, so a level 2 card shows level 3's cost.
        if (level == GameConfig.MAX_SKILL_LEVEL)
        {
            mLevelLab.text = "Lv.Max";
            mLevelLab.color = Color.red;
            mPrice.gameObject.SetActive(false);
        }
        else
        {
            mLevelLab.text = "Lv." + level;
            mLevelLab.color = Color.white;
            mPrice.gameObject.SetActive(true);
        }

        mDescription.text = mAppearanceData.mDescription;

        mNextConfigData = SkillConfigDataManager.Instance.GetMetaData(skillID, mLevel + 1);
        // With no next level, the price text keeps its previous value.
        if (mNextConfigData != null)
        {
            mPrice.text = mNextConfigData.mConsumption.ToString();
        }

        if ( PlayerDataManager.Instance.mPlayerData.IsSkillLocked(skillID) )
        {
            mLockDesc.text = mSkillData.mLockDesc;
            mLockDesc.gameObject.SetActive(true);
        }
        else {
            mLockDesc.gameObject.SetActive(false);
        }

        if (null != mUpgradeButton)
        {
            if (!canUpgrade)
            {
                GlobalUIManager.Instance.OnButtonActive(mUpgradeButton, false);
            }
            else
            {
                GlobalUIManager.Instance.OnButtonActive(mUpgradeButton, true);
            }
        }

        if (checkColor)
        {
            CheckData();
        }

        CreateSkillProp();

        if ( !GuideManager.Instance.EnableSkillPanelBtn() )
        {
            GlobalUIManager.Instance.OnButtonActive(mUpgradeButton, false);
        }
    }

    private void CreateSkillProp()
    {
        // All children are hidden first and only the first Count are shown again, so a skill with
        // 2 properties on a grid of 4 children leaves the last 2 hidden.
        int childCount = mPropGrid.transform.childCount;
        for (int i = 0; i < childCount; i++)
        {
            mPropGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < mSkillData.mSkillProp.Count; i++)
        {
            UISkillPropItem item = null;
            if (i < childCount)
            {
                item = mPropGrid.transform.GetChild(i).GetComponent<UISkillPropItem>();
            }
            else
            {
                item = Instantiate(mSkillItem);
                GameObjectHelper.AddChild(mPropGrid.transform, item.transform, true, true);
            }
            // mSkillPropIcon is read in step with mSkillProp, so it needs at least as many
            // entries.
            item.Init(mSkillData, mSkillData.mSkillProp[i], mSkillData.mSkillPropIcon[i]);
            item.gameObject.SetActive(true);
        }

        mPropGrid.Reposition();
    }

    private void CheckData()
    {
        // Levels 0 and 1 leave the level label's gradient and effect as they were.
        if (mLevel <= 1)
        {
            return;
        }

        ChangeColor(mLevelLab, true);
    }

    private void ChangeColor(UILabel lab, bool isGreen)
    {
        if (isGreen)
        {
            lab.gradientTop = new Color(0.7450981f, 1f, 0.7058824f, 1f);
            lab.gradientBottom = new Color(0.5294118f, 1f, 0f, 1f);
            lab.effectStyle = UILabel.Effect.Outline;
        }
        else
        {
            lab.gradientTop = new Color(0f, 0f, 0f, 1f);
            lab.gradientBottom = new Color(0f, 0f, 0f, 1f);
            lab.effectStyle = UILabel.Effect.None;
        }
    }
}
