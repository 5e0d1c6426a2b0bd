/*
 * Fills one shop entry from a ShopGoodsData and handles its purchase. Init sets the icon, the
 * reward count with an optional bonus badge, the price, the discount and the currency icon, then
 * runs CheckRole. OnButtonClick records this item as the panel's current item. For jewel goods it
 * starts a store purchase directly. Otherwise it shows a confirm dialog whose callback,
 * C2S_BuyGoods, deducts the currency and sends the buy request.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UIShopItem : MonoBehaviour
{
	public UISprite			mIcon;

	public GameObject		mGiveSwitchPanel;
	public UILabel			mGiveNum;
	public UILabel			mName;
	public UILabel			mNum;
	public UILabel			mDesc;
	public UILabel			mPrice;
	public UILabel          mDiscount;
	public UISprite			mPriceIcon;
	public UIButton			mButton;

	public ShopGoodsData	mData;

	public void Init(ShopGoodsData data)
	{
		mData = data;
		mIcon.spriteName = data.mShopData.mIcon;

		// Opera 1 is an additive bonus: with Reward 120 and OperaNum 20 the badge reads "+20" and
		// the base count 100. Opera 2 is a multiplier: with Reward 300 and OperaNum 3 the badge
		// reads "x3" and the count 100, using integer division.
		if(data.mShopItem.Opera == 1)
		{
			mGiveNum.text = "+"+data.mShopItem.OperaNum;
			mGiveSwitchPanel.SetActive(true);
			mNum.text = (data.mShopItem.Reward-data.mShopItem.OperaNum).ToString();
		}
		else if(data.mShopItem.Opera == 2)
		{
			mGiveNum.text = "x"+data.mShopItem.OperaNum;
			mGiveSwitchPanel.SetActive(true);
			mNum.text = (data.mShopItem.Reward/data.mShopItem.OperaNum).ToString();
		}
		else
		{
			mGiveSwitchPanel.SetActive(false);
			mNum.text = data.mShopItem.Reward.ToString();
		}

		mName.text = data.mShopData.mName;
		mDesc.text = data.mShopData.mDescription;

		mPrice.text = data.mShopItem.Cost.ToString();

		// A CostReduce of 100 means no discount. Other values are divided by 10 before formatting,
		// so 80 is passed as 8.
		if(data.mShopItem.CostReduce == 100)
		{
			mDiscount.gameObject.SetActive(false);
		}
		else
		{
			string moneyStr = LocalizationHelper.GetValue("shop_sale");
			mDiscount.text = string.Format(moneyStr,data.mShopItem.CostReduce/10f);
			mDiscount.gameObject.SetActive(true);
		}

		// Money types outside these cases leave the previous price icon in place.
		switch (data.mShopData.mMoneyType)
		{
			case eMoneyType.Coin:
				mPriceIcon.spriteName = "UI_TY_jinbi_x";
				break;
				
			case eMoneyType.Jewel:
				mPriceIcon.spriteName = "UI_TY_zuanshi_x";
				break;
				
			case eMoneyType.RMB:
                mPriceIcon.spriteName = GlobalUIManager.Instance.GetRMBIcon();
				break;
		}

		CheckRole ();
	}

	public void CheckRole()
	{
		// Only role goods change the button. The role ID comes from the item ID in the metadata of
		// the entry's TemplateID, and the button is turned off when CheckRoleLockByID returns
		// true.
		if (mData.mShopData.mSubType == ShopMetaData.eShopType.Role)
		{
			int roleId = ShopMetaDataManager.Instance.GetMetaData(mData.mShopItem.TemplateID).mItemID;
			
			if(PlayerDataManager.Instance.mPlayerData.CheckRoleLockByID(roleId))
			{
				GlobalUIManager.Instance.OnButtonActive(mButton, false);
			}
			else 
			{
				GlobalUIManager.Instance.OnButtonActive(mButton, true);
			}
		}
	}
	
	public void OnButtonClick()
	{
		// Stored so that UIShopPanel.S2C_BuyGoods knows which entry the reply belongs to.
		UIShopPanel.Instance.mCurrentGoodsItem = this;

		string tip = LocalizationHelper.GetValue("DialogText07");

		switch (mData.mShopData.mSubType)
		{
			case ShopMetaData.eShopType.Jewel:
				// Jewel goods skip the confirm dialog and block input with a three-second wait
				// panel while the purchase starts.
				UIMessage.ShowWaitPanel(3f);
				UIShopPanel.Instance.Purchase(mData.mShopItem.ProductID,mData.mShopItem.Cost.ToString ());
				return;
				
			case ShopMetaData.eShopType.Glod:
				eMoneyType needCoinType = GlobalUIManager.Instance.GetMoneyType (mData.mShopData.mItemID);
				
				tip = string.Format(tip,
				                    mData.mShopItem.Cost,									//花费
				                    GlobalUIManager.Instance.GetCoinStr (mData.mShopData.mMoneyType),	//花费类型
				                    mData.mShopItem.Reward,									//获得
				                    GlobalUIManager.Instance.GetCoinStr (needCoinType)				//获得名称
				                    );
				break;
				
			case ShopMetaData.eShopType.Prop:
			case ShopMetaData.eShopType.Role:
				tip = string.Format(tip,
				                    mData.mShopItem.Cost,
				                    GlobalUIManager.Instance.GetCoinStr (mData.mShopData.mMoneyType),
				                    mData.mShopItem.Reward,
				                    mData.mShopData.mName
				                    );
				break;
		}
		// Subtypes not handled above show the tip text without formatting.
		UIMessage.ShowDialog (tip, C2S_BuyGoods, null);
	}
	
	public void C2S_BuyGoods()
	{
		// When ReduseMessage returns false, no buy request is sent.
		if (!GlobalUIManager.Instance.ReduseMessage(mData.mShopData.mMoneyType, (int)mData.mShopItem.Cost))
		{
			return;
		}
	
		GlobalUIManager.Instance.C2S_BuyGoods (eGoodsType.Shop, mData.mShopItem.TemplateID);
	}
}
