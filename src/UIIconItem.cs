/*
 * Shows a combat item's name, icon and "x"-prefixed count, looked up by ID; an unknown ID leaves
 * the item unchanged.
 */
using UnityEngine;

public class UIIconItem : UIBaseItem {

    public UIIconItem()
    {

    }

    public void Init(BaseItemData item)
    {
        CombatItemMetaData data = CombatItemMetaDataManager.Instance.GetMetaData(item.mID);
        if(null == data)
        {
            return;
        }
        mName.text = data.mName;
        mIcon.spriteName = data.mIcon;
        mNum.text = "x" + item.mNum;
    }
}
