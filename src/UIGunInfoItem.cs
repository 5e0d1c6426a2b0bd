/*
 * Fills one weapon entry from a GunsDetailMetaData: name, icon, level (shown as "Max" at the cap),
 * attack figures with unit suffixes, an optional upgrade hint, one action button and target-type
 * markers. Init stores the data and lock flag, writes the labels, then calls InitBtnList and
 * InitShootType, both of which read mData. InitBtnList hides every button before turning one on,
 * and the Lock case also fills the price from the shop entry for this weapon.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIGunInfoItem : UIBaseItem
{
    public UILabel mGunLevelLab;            //武器等级
    public UILabel mAttackLab;              //攻击力
    public UILabel mBulletNumLab;           //子弹数量
    public UILabel mIntervalTimeLab;        //射击间隔时间
    public UILabel mReloadTimeLab;          //子弹装填间隔
    public UILabel mAttackDisLab;           //攻击距离
    public UILabel mAttackRangeLab;         //攻击范围

    public UISprite mPriceSprite;           //武器价格图片
    public UILabel mPriceLab;               //武器价格显示

    /// <summary>
    /// Needs at least three entries: index 0 for UnLock, 1 for Lock, 2 for Equip.
    /// </summary>
    public List<GameObject> mBtnList;       //显示装备/试用/购买/装备的按钮
    /// <summary>
    /// Needs at least two entries; slot 0 is used for every listed shoot type, slot 1 only for
    /// Both.
    /// </summary>
    public List<UISprite> mPropList;        //地面和空中标识
    public GameObject mNextNote;            //武器升级提示
    public GameObject mMask;                //遮罩
    public GunsDetailMetaData mData;

    /// <summary>
    /// Lock flag from Init; when true, the buy button is passed false through OnButtonActive.
    /// </summary>
    private bool mIsRoleLock;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="data"></param>
    public void Init(GunsDetailMetaData data, bool isLock, bool isShowNext = false)
    {
        mData = data;
        mIsRoleLock = isLock;
        mIcon.spriteName = data.mIcon;
        mIcon.MakePixelPerfect();
        mName.text = data.mName;
        // At or above MAX_GUNS_LEVEL the label reads "Max" instead of the number.
        if(data.mLevel>= GameConfig.MAX_GUNS_LEVEL)
        {
            mGunLevelLab.text = "Max";
        }
        else
        {
            mGunLevelLab.text = data.mLevel.ToString();
        }
        
        mAttackLab.text= data.mAttack.ToString();
        mBulletNumLab.text = data.mBulletNum.ToString();
        // Times get an "s" suffix and distances an "m", e.g. 0.5 shows "0.5s".
        mIntervalTimeLab.text = data.mIntervalTime + "s";
        mReloadTimeLab.text = data.mReloadTime + "s";
        mAttackDisLab.text = data.mAttackDistance + "m";
        mAttackRangeLab.text = data.mAttackRange + "m";
        mNextNote.SetActive(isShowNext);
        InitBtnList();
        InitShootType();
    }

    /// <summary>
    /// 初始化按钮显示
    /// </summary>
    private void InitBtnList()
    {
        // Because every button is hidden first, an equip type not listed below ends with none
        // visible.
        for (int i = 0; i < mBtnList.Count; i++)
        {
            mBtnList[i].SetActive(false);
        }
        mMask.SetActive(false);
        switch (mData.mEquipType)
        {
            case eGunEquipType.UnLock://尝试
                mBtnList[0].SetActive(true);
                break;
            case eGunEquipType.Lock://购买

                mBtnList[1].SetActive(true);
                GlobalUIManager.Instance.OnButtonActive(mBtnList[1].GetComponent<UIButton>(), !mIsRoleLock);
                // Without a shop entry for this weapon's ID the method returns, leaving the price
                // sprite and label as they were.
                ShopMetaData shopData = ShopMetaDataManager.Instance.GetShopDataByOriginID(mData.mID);
                if (null == shopData)
                {
                    return;
                }
                // The coin icon matches the shop entry's money type.
                GoodsMetaData goodData = GlobalUIManager.Instance.GetCoinData(shopData.mMoneyType);
                mPriceSprite.spriteName = goodData.mIcon;
                mPriceLab.text = shopData.mPrice.ToString();
                break;
            case eGunEquipType.Equip:
                mBtnList[2].SetActive(true);
                break;

        }
    }

    /// <summary>
    /// 初始化射击方向
    /// </summary>
    private void InitShootType()
    {
        // A shoot type not listed here leaves both markers as the last Init set them.
        switch (mData.mShootType)
        {
            // For Both, slot 0 gets the sprite that Sky uses alone and slot 1 the one Land uses
            // alone.
            case eShootType.Both://既可以对地面射击，也可以对空中射击
                mPropList[0].spriteName = "UI_TY_feixing";
                mPropList[1].spriteName = "UI_TY_xingzou";

                mPropList[0].gameObject.SetActive(true);
                mPropList[1].gameObject.SetActive(true);
                break;
            case eShootType.Land://对地面射击
                mPropList[0].spriteName = "UI_TY_xingzou";
                mPropList[0].gameObject.SetActive(true);
                mPropList[1].gameObject.SetActive(false);
                break;
            case eShootType.Sky://对空中射击
                mPropList[0].spriteName = "UI_TY_feixing";
                mPropList[0].gameObject.SetActive(true);
                mPropList[1].gameObject.SetActive(false);
                break;
        }
    }
}
