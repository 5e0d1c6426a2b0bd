/*
 * Fills an item's icon, name and count from goods metadata, and adds that amount to the player's
 * stock.
 */
using UnityEngine;

public class UIGiftItem : MonoBehaviour
{
    public UISprite mIcon;
    public UILabel mName;
    public UILabel mNum;

    public void Init(BaseItemData item)
    {
        GoodsMetaData meta = GoodsMetaDataManager.Instance.GetMetaData(item.mID);
        // An unknown ID leaves the item blank and grants nothing.
        if (meta == null)
        {
            return;
        }

        mIcon.spriteName = meta.mIcon;
        mName.text = meta.mName;
        mNum.text = item.mNum.ToString();

        PlayerDataManager.Instance.mPlayerData.AddGoodsNum(item.mID, item.mNum, false);
    }
}
