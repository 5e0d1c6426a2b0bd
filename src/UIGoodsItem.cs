/*
 * Shows one consumable goods slot. Init reads the UIButtonID on the same object, looks up its shop
 * metadata and shows either the owned count or the price with a currency icon. StartCD arms a
 * cooldown that Update counts down each frame, draining the CD sprite fill and turning off the
 * button component until the cooldown ends.
 */
using UnityEngine;

public class UIGoodsItem : MonoBehaviour
{
    public ShopMetaData mMetaData;

    public UISprite mIcon;
    public UISprite mCDSprite;
    public UIButton mButton;
    public UILabel mItemCount;
    public UILabel mItemCost;
    public UISprite mItemCostSprite;

    /// <summary>
    /// Full cooldown length; mLastTime holds the time still remaining, and the fill shown is
    /// remaining divided by full.
    /// </summary>
    private float mCDTime;
    private float mLastTime;

    public void Init()
    {
        UIButtonID tID = this.GetComponent<UIButtonID>();
        int tBtnID = tID.mID;
        // An ID of -1 marks an empty slot: both sprites are cleared and mMetaData stays unset.
        if (tBtnID == -1)
        {
            mIcon.spriteName = string.Empty;
            mCDSprite.spriteName = string.Empty;
            return;
        }

        mMetaData = ShopMetaDataManager.Instance.GetMetaData(tBtnID);
        if (mMetaData == null)
        {
            return;
        }
		mIcon.spriteName = mMetaData.mIcon;
		mCDSprite.spriteName = mMetaData.mIcon;
		
        SetItemInfo(PlayerDataManager.Instance.mPlayerData.GetGoodsInfo(mMetaData.mItemID));
    }

    private void SetItemInfo(GoodsInfo info)
    {
        // A null info or a zero count falls through to the price display instead.
        if (info != null && info.mCount > 0)
        {
			mItemCount.text = info.mCount.ToString();
			mItemCount.gameObject.SetActive(true);
			mItemCost.gameObject.SetActive(false);
			mItemCostSprite.gameObject.SetActive(false);
            return;
        }

		mItemCount.gameObject.SetActive(false);
        // The UL money type shows neither count nor price.
        if (mMetaData.mMoneyType == eMoneyType.UL)
        {
            return;
        }

        mItemCost.text = mMetaData.mPrice.ToString();
        mItemCost.gameObject.SetActive(true);

        // Money types other than these three keep the previous sprite name, but the sprite is
        // still activated.
        switch (mMetaData.mMoneyType)
        {
       
            case eMoneyType.Coin:
                mItemCostSprite.spriteName = "UI_TY_jinbi_x";
                break;

            case eMoneyType.Jewel:
                mItemCostSprite.spriteName = "UI_TY_zuanshi_x";
                break;

            case eMoneyType.RMB:
                mItemCostSprite.spriteName = "UI_TY_RMB_x";
                break;
        }
        mItemCostSprite.gameObject.SetActive(true);
    }

    public void StartCD(float length)
    {
        // For example, StartCD(5) sets the fill to 1, and after 2.5 seconds Update has drained it
        // to 0.5.
        mLastTime = mCDTime = length;
        if (null != mCDSprite)
        {
            mCDSprite.fillAmount = 1;
        }
    }

    public void SetEnabled(bool bEnabled)
    {
        if (null != mButton)
        {
            mButton.isEnabled = bEnabled;
        }
        Color tEnabledColor = bEnabled ? Color.white : Color.gray;
        if (null != mIcon)
        {
            mIcon.color = tEnabledColor;
        }
    }

    private void Update()
    {
        if (mLastTime > 0)
        {
            mLastTime -= Time.deltaTime;
            if (null != mCDSprite)
            {
                // A zero or negative length never enters this branch, so mCDTime is positive
                // whenever this division runs.
                mCDSprite.fillAmount = mLastTime / mCDTime;
            }

            if (null != mButton)
            {
                mButton.enabled = false;
            }
        }
        else
        {
            if (null != mButton)
            {
                mButton.enabled = true;
            }
        }
    }

    private void Destroy()
    {
        mIcon = null;
        mCDSprite = null;
        mButton = null;
        mItemCount = null;
        mItemCost = null;
        mItemCostSprite = null;
    }
}
