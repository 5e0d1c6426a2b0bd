/*
 * Shows the rewards from a daily battle. Init stores the remaining try count and plays a sound.
 * Then each reward is added to the player's goods and shown as a cloned item in the grid.
 * BackToCity leaves through the battle UI's OnExist.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDailyResultPanel : UIBasePanel
{
    public UILabel mNote;

    public UIBaseItem mItemPrefab;

    public UIGrid mGrid;

	// Use this for initialization
	void Awake () 
    {
        mNote.text = LocalizationHelper.GetValue("Dungeon_1");
	}

    public void Init(Message_DailyBattleResult.MessageResult msg)
    {
        PlayerDataManager.Instance.mPlayerData.mDailyDataInfo.mTryCount = msg.mTryCount;
        //音效
        AudioManager.PlaySound("201",0);
        InitData(msg.mItemList);
    }

    private void InitData(List<Message_DailyBattleResult.ItemStruct> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            // The count is credited before the metadata lookup, so a reward without metadata still
            // reaches the stock, though its clone is not filled or activated here.
            PlayerDataManager.Instance.mPlayerData.AddGoodsNum(list[i].mItemID,list[i].mCount);
            var item = UIBaseItem.Instantiate(mItemPrefab) as UIBaseItem;
            GameObjectHelper.AddChild(mGrid.transform,item.transform,true);
            var data = GoodsMetaDataManager.Instance.GetMetaData(list[i].mItemID);
            if (data == null)
            {
                continue;
            }
            item.mIcon.spriteName = data.mIcon;
            item.mNum.text = list[i].mCount.ToString();
            item.gameObject.SetActive(true);
        }
        // Laid out once, after every clone has been added.
        mGrid.Reposition();
    }

    public void BackToCity()
    {
        BattleScene.UIManager.OnExist();
    }
}
