/*
 * Shows one skill slot in one of three states chosen by index: -1 is locked, with an unlock price
 * and currency icon; 0 is empty; any other value is a skill id whose icon is loaded. Clicking the
 * lock checks the chariot level against the unlock data. If the level is high enough, a dialog
 * asks to confirm the price, and confirming sends an unlock message and shows a wait panel;
 * otherwise the required level is shown.
 */
using UnityEngine;

public class UILeveSkillItem : UIBaseItem {
    public UISprite mLock;
    public UISprite mUnLockType;
    public UILabel mUnLockPrice;

    public void Init(int slot, int index) {
        switch (index) {
            case -1:
                mIcon.gameObject.SetActive(false);
                mLock.gameObject.SetActive(true);
                SkillDeblockingData skillDeblocking = SkillDeblockingDataManager.Instance.GetMetaData(slot);
                if (skillDeblocking == null)
                {
                    return;
                }
                // F0 prints the price with no decimals, so 1500.0 reads "1500".
                mUnLockPrice.text = skillDeblocking.mMoney.ToString("F0");
                switch (skillDeblocking.mMoneyType) {
                    case eMoneyType.Coin:
                        mUnLockType.spriteName = "UI_TY_jinbi_x";
                        break;
                    case eMoneyType.Jewel:
                        mUnLockType.spriteName = "UI_TY_zuanshi_x";
                        break;
                }
                // The lock trigger is reused across Init calls, so the click handler is registered once.
                UIEventTrigger eventTrigger = mLock.gameObject.GetComponent<UIEventTrigger>();
                if (eventTrigger == null) {
                    eventTrigger = mLock.gameObject.AddComponent<UIEventTrigger>();
                }
                EventDelegate.Add(eventTrigger.onClick, OnUnLock);
                break;
            case 0:
                mIcon.gameObject.SetActive(false);
                mLock.gameObject.SetActive(false);
                break;
            default:
                mLock.gameObject.SetActive(false);
                mIcon.gameObject.SetActive(true);
                // The icon comes from the appearance row keyed by the id and 1; without a row, the
                // icon object stays active with its old sprite.
                SkillAppearanceData skillAppearance = SkillAppearanceDataManager.Instance.GetMetaData(index,1);
                if (skillAppearance == null)
                {
                    return;
                }
                mIcon.spriteName = skillAppearance.mSkillIcon;
                break;
        }
    }

    public void OnUnLock() {
        // The slot to unlock is the id returned from player data, not the slot passed to Init.
        int id = PlayerDataManager.Instance.mPlayerData.LockSkillSlot();
        SkillDeblockingData data = SkillDeblockingDataManager.Instance.GetSkillDeblockingBySlot(id);
        if (data != null) {
            // A chariot level at or above the requirement leads to the price dialog; a lower one
            // shows only the required level, with no callback.
            if (PlayerDataManager.Instance.mPlayerData.mChariotLevel >= data.mLevel) {
                string str = LocalizationHelper.GetValue("DialogText03");
                str = string.Format(str, data.mMoney, GlobalUIManager.Instance.GetCoinStr(data.mMoneyType));
                UIMessage.ShowDialog(str, SendMessage);
            } else {
                string str = LocalizationHelper.GetValue("PromptText01");
                str = string.Format(str, data.mLevel);
                UIMessage.ShowDialog(str);
            }
        }
    }

    private  void SendMessage() {
        Message_UnlockSkillPosition message = new Message_UnlockSkillPosition();
        Net.Instance.Send(message);
        UIMessage.ShowWaitPanel();
    }
}
