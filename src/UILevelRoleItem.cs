/*
 * Slot icon for a team line-up, whose index argument picks the look. -1 is a locked slot showing
 * its unlock level, 0 is an empty slot, and any other value is a role ID whose head icon is shown.
 */
using UnityEngine;

public class UILevelRoleItem : UIBaseItem
{
    public UISprite mLock;
    public UILabel mUnLockLv;
    public void Init(int slot, int index)
    {
        switch (index)
        {
            case -1:
                mIcon.gameObject.SetActive(false);
                mLock.gameObject.SetActive(true);
                // The unlock label is filled only when the slot lies inside the config list;
                // otherwise it keeps its old text but is still shown.
                if (slot < GameConfig.UNLOCK_CHARIOT_SLOT.Count)
                {
                    mUnLockLv.text = "LV." + GameConfig.UNLOCK_CHARIOT_SLOT[slot].ToString();
                }
                mUnLockLv.gameObject.SetActive(true);
                break;
            case 0:
                mIcon.gameObject.SetActive(false);
                mLock.gameObject.SetActive(false);
                mUnLockLv.gameObject.SetActive(false);
                break;
            default:
                mLock.gameObject.SetActive(false);
                mIcon.gameObject.SetActive(true);
                mUnLockLv.gameObject.SetActive(false);
                MarineMetaData data = MarineMetaDataManager.Instance.GetMetaData(index);
                if (null == data)
                {
                    // With no metadata for the role, the icon stays active with its previous
                    // sprite.
                    return;
                }
                mIcon.spriteName = data.mHeadIcon;
                break;
        }
    }
}
