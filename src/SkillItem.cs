/*
 * Shows one skill slot or skill entry in the skill UI and stores its index, skill ID and category
 * through BaseSkillItem. Init sets those fields, looks up the skill's level-1 appearance data and
 * chooses the icon by category. Locked personal slots can wire their click to OnUnLock. OnUnLock
 * checks the unlock requirement of the slot index returned by LockSkillSlot against the player's
 * chariot level, then shows either a cost dialog or a level prompt. ClickItem fills an optional
 * detail icon and description for a given skill ID.
 */
using UnityEngine;

public class SkillItem : BaseSkillItem
{
    public UISprite mIcon;

    public UISprite mDetailIcon;

    public UILabel mDescLab;

    public void Init(int index, int skillId, eEquipSkillType type, bool canDrag = false, bool isMakePixePerfect = true, bool canUnLock = true)
    {
        mIndex = index;
        mSkillID = skillId;
        mSkillType = type;

        // Appearance is always read at level 1. Only the MySkill case checks it for null, hiding
        // the icon when there is no data.
        SkillAppearanceData data = SkillAppearanceDataManager.Instance.GetMetaData(skillId, 1);

        if (null != mIcon)
        {
            UIButton button = mIcon.GetComponent<UIButton>();
            switch (type)
            {
                case eEquipSkillType.None:
                    mIcon.gameObject.SetActive(false);
                    break;

                case eEquipSkillType.AllSkill:
                    mIcon.spriteName = data.mSkillIcon;
                    break;

                case eEquipSkillType.AllSKillLock:
                    mIcon.spriteName = "UI_ZDCJ_suodingjineng";
                    break;

                case eEquipSkillType.MySkill:
                    if (data != null)
                    {
                        mIcon.spriteName = data.mSkillIcon;
                        mIcon.gameObject.SetActive(true);
                    }
                    else
                        mIcon.gameObject.SetActive(false);
                    break;

                case eEquipSkillType.MySKillLock:
                    // A locked personal slot gets the fixed sprite only when its skill ID is -1.
                    // The unlock click is bound only when canUnLock is true; SmallLevelDetail
                    // passes false.
                    if (skillId == -1)
                    {
                        mIcon.spriteName = "UI_ZDCJ_suodingjineng";
                        if (null != button)
                        {
                            if (canUnLock)
                            {
                                EventDelegate.Add(button.onClick, OnUnLock);
                            }
                        }
                    }
                    break;
            }

            // Pixel-perfect sizing uses the sprite's native size; otherwise the icon is forced to
            // 60 by 60.
            if (isMakePixePerfect)
            {
                mIcon.MakePixelPerfect();
            }
            else
            {
                mIcon.SetDimensions(60, 60);
            }

            // Expects a DragSkillItem on the icon; dragging is on only when canDrag is true, and
            // canDrag defaults to false.
            mIcon.GetComponent<DragSkillItem>().enabled = canDrag;
        }
    }

    public void OnUnLock()
    {
        int index = PlayerDataManager.Instance.mPlayerData.LockSkillSlot();
        SkillDeblockingData data = SkillDeblockingDataManager.Instance.GetSkillDeblockingBySlot(index);

        if (null != data)
        {
            // Unlocking is offered from the required level upward; e.g. with a requirement of 10,
            // chariot level 10 opens the cost dialog, while level 9 shows the prompt formatted
            // with 10.
            if (PlayerDataManager.Instance.mPlayerData.mChariotLevel >= data.mLevel)
            {
                string str = LocalizationHelper.GetValue("DialogText03");
                // The localized text takes the price as argument 0 and the coin label for its
                // currency type as argument 1.
                str = string.Format(str, data.mMoney, GlobalUIManager.Instance.GetCoinStr(data.mMoneyType));
                UIMessage.ShowDialog(str, SendMessage);
            }
            else
            {
                string str2 = LocalizationHelper.GetValue("PromptText01");
                str2 = string.Format(str2, data.mLevel);
                UIMessage.ShowDialog(str2);
            }
        }
    }

    public void ClickItem(int skillId)
    {
        // -1 is the ID locked slots carry, so nothing is shown for it.
        if (skillId == -1)
        {
            return;
        }

        SkillAppearanceData data = SkillAppearanceDataManager.Instance.GetMetaData(skillId, 1);

        if (null == data)
        {
            Debug.LogError("SkillID: " + skillId + " 数据为空");
            return;
        }
        // Both widgets are optional, and each is updated only when assigned.
        if (mDetailIcon)
        {
            mDetailIcon.spriteName = data.mSkillIcon;
            mDetailIcon.MakePixelPerfect();
        }

        if (mDescLab)
        {
            mDescLab.text = data.mDescription;
        }
    }

    void SendMessage()
    { }

}
