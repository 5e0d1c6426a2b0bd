/*
 * Drives the shop window as a singleton. C2S_GetGoodsData records the requested tab and passes the
 * player's cached shop list to S2C_GetGoodsData, which builds mShopData and calls Init. InitData
 * splits the entries by subtype into four lists and fills the matching grids. The tab handlers
 * then choose the current list and scroll transform, and SetPageData computes the paging limits
 * that OnTurnPage clamps to as it springs the panel page by page. Purchases come back through
 * S2C_BuyGoods via mCurrentGoodsItem; gift codes go out in C2S_Gift and the returned items fill
 * the gift grid in S2C_Gift.
 */
using UnityEngine;
using System;

using Prime31;
using System.Collections.Generic;

using ProtoBuf;

/// <summary>
/// 商店UIShop
/// </summary>
public class UIShopPanel : UIBasePanel
{
	/// <summary>
	/// Set by the first Awake only and cleared in OnDestroy.
	/// </summary>
	public	static	UIShopPanel		Instance;

	public UILabel			mGold;
	public UILabel			mJewel;

	public UIGrid			mJewelGrid;
	public UIGrid			mCoinGrid;
	public UIGrid 			mGiftGrid;
	public UIGrid 			mPropGrid;
	public UIGrid 			mRoleGrid;

	public UIShopItem		mShopItem;
	public UIGiftItem 		mGiftItem;

	public UIToggle 		mJewelToggle;
	public UIToggle 		mCoinToggle;
	public UIToggle 		mGiftToggle;
	public UIToggle			mPropToggle;
	public UIToggle			mRoleToggle;

	public GameObject		mInGiftObj;
	public GameObject		mOutGiftObj;

	public GameObject		mScrollBtn;
	public GameObject 		mLeftScrollBtn;
	public GameObject 		mRightScrollBtn;

	public GameObject 		mGetGiftBtn;
	public GameObject		mBackGiftBtn;

	public UILabel			mGiftInTips;
	public UILabel			mGiftOutTips;
	public UIInput			mGiftCode;

	/// <summary>
	/// Spring strength passed to SpringPanel.Begin when turning a page.
	/// </summary>
	public const	float			Strength			= 8f;

	/// <summary>
	/// Horizontal distance of one page: -710 for goods tabs, -175 after S2C_Gift.
	/// </summary>
	private 		float 			mOffset 			= -710f;
	/// <summary>
	/// Pages beyond the first, so the furthest scroll position is mOffset * mOffsetNum.
	/// </summary>
	private 		float			mOffsetNum			= 1f;
	private List<ShopGoodsData> mJewelList				= new List<ShopGoodsData>();

	private List<ShopGoodsData> mCoinList				= new List<ShopGoodsData>();

	private List<ShopGoodsData> mPropList				= new List<ShopGoodsData>();

	private List<ShopGoodsData> mRoleList				= new List<ShopGoodsData>();

	/// <summary>
	/// Keyed by the metadata mID, so two list entries with the same metadata make Add throw.
	/// </summary>
	private Dictionary<int ,ShopGoodsData> mShopData	= new Dictionary<int, ShopGoodsData>();

	/// <summary>
	/// Largest x that OnTurnPage allows; it is 0 for goods tabs.
	/// </summary>
	private float 					mLimitLeft;

	[HideInInspector]
	public	UIShopItem				mCurrentGoodsItem;

	private Transform				mCurrentTrans;

	/// <summary>
	/// Currently shown tab; the goods tab handlers return early when it already matches.
	/// </summary>
	private eShopTagType 			mShopTag				= eShopTagType.None;

	/// <summary>
	/// Tab requested by C2S_GetGoodsData, applied when S2C_GetGoodsData calls Init.
	/// </summary>
	private eShopTagType 			mTempType				= eShopTagType.None;
	private List<ShopGoodsData>		mCurrentDataList;

	/// <summary>
	/// Set when opening the shop hides SmallLevelDetail, so that HidePanel can show it again.
	/// </summary>
	private bool mIsOpenSmallLevelPanel;


	void Awake()
	{
		if (null == Instance)
		{
			Instance = this;
		}

		mGiftInTips.text = LocalizationHelper.GetValue ("ShopTips_Gift_in");
		mGiftOutTips.text = LocalizationHelper.GetValue ("ShopTips_Gift_out");
	}

	public override void OnDestroy()
	{
		Instance = null;
		mCurrentGoodsItem = null;
		mCurrentTrans = null;
		mCurrentDataList = null;

		mJewelList = null;
		mCoinList = null;
		mPropList = null;
		mRoleList = null;

		mShopData = null;

		mShopTag = eShopTagType.None;
		mTempType = eShopTagType.None;

		base.OnDestroy();
	}

	//根据商品id获取钱数，遍历获取
	public double GetCostFromJewelList(string pid)
	{
		// Scans the jewel grid's children and returns the Cost of the first entry whose ProductID
		// matches, or 0 when there is no match.
		List<Transform> chilrdList = mJewelGrid.GetChildList();
		foreach(Transform chilrdRect in chilrdList)
		{
			UIShopItem item = chilrdRect.GetComponent<UIShopItem>();
			if(item != null)
			{
				ShopGoodsData goodData = item.mData;
				if(goodData != null && goodData.mShopItem.ProductID.Equals(pid))
				{					
					return goodData.mShopItem.Cost;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Same scan matched by TemplateID; returns 0 when the grid is missing or nothing matches.
	/// </summary>
	public double GetCostFromJewelListByTemplateID(int pid)
	{
		if (null == mJewelGrid)
		{
			return 0d;
		}

		List<Transform> chilrdList = mJewelGrid.GetChildList();
		foreach(Transform chilrdRect in chilrdList)
		{
			UIShopItem item = chilrdRect.GetComponent<UIShopItem>();
			if(item != null)
			{
				ShopGoodsData goodData = item.mData;
				if(goodData != null && goodData.mShopItem.TemplateID == pid)
				{					
					return goodData.mShopItem.Cost;
				}
			}
		}
		return 0;
	}

    /// <summary>
    /// Returns the matching entry's ProductID, or null when the grid is missing or nothing matches.
    /// </summary>
    public string GetProductIDFromJewelListByTemplateID(int pid)
    {
        if (null == mJewelGrid)
        {
            return null;
        }

        List<Transform> chilrdList = mJewelGrid.GetChildList();
        foreach (Transform chilrdRect in chilrdList)
        {
            UIShopItem item = chilrdRect.GetComponent<UIShopItem>();
            if (item != null)
            {
                ShopGoodsData goodData = item.mData;
                if (goodData != null && goodData.mShopItem.TemplateID == pid)
                {
                    return goodData.mShopItem.ProductID;
                }
            }
        }
        return null;
    }

	public void Init (eShopTagType type=eShopTagType.Tag_Jewel)
	{
		mScrollBtn.SetActive (true);

		InitData ();

		switch (type)
		{
			case eShopTagType.Tag_Coin:
				mCoinToggle.value = true;
				// mCurrentTrans is set here as well as in SetPageData, because the handler returns
				// early when the tab is already current and ResetPanel below still needs a target.
				// Types without a case leave mCurrentTrans as it was.
				mCurrentTrans = mCoinGrid.transform.parent;
				OnTagCoin ();
				break;
				
			case eShopTagType.Tag_Jewel:
				mJewelToggle.value = true;
				mCurrentTrans = mJewelGrid.transform.parent;
				OnTagJewel ();
				break;

			case eShopTagType.Tag_Prop:
				mPropToggle.value = true;
				mCurrentTrans = mPropGrid.transform.parent;
				OnTagProp();
				break;

			case eShopTagType.Tag_Role:
				mRoleToggle.value = true;
				mCurrentTrans = mRoleGrid.transform.parent;
				OnTagRole();
				break;
		}

		ResetPanel ();
	}

	private void InitData()
	{
		FreshUIData ();

		// Lists are rebuilt on every call, in the dictionary's enumeration order.
		mJewelList = new List<ShopGoodsData>();
		mCoinList  = new List<ShopGoodsData>();
		mPropList  = new List<ShopGoodsData>();
		mRoleList = new List<ShopGoodsData>();
		foreach(var item in mShopData)
		{
			switch (item.Value.mShopData.mSubType)
			{
				case ShopMetaData.eShopType.Jewel:
					mJewelList.Add(item.Value);
					break;
				
				case ShopMetaData.eShopType.Glod:
					mCoinList.Add(item.Value);
					break;

				case ShopMetaData.eShopType.Prop:
					mPropList.Add(item.Value);
					break;

				case ShopMetaData.eShopType.Role:
					mRoleList.Add(item.Value);
					break;
			}
		}

		InitGoods (mCoinGrid, mCoinList);
		InitGoods (mJewelGrid, mJewelList);
		InitGoods (mPropGrid, mPropList);
		InitGoods (mRoleGrid, mRoleList);
	}

	public override void FreshUIData ()
	{
		mGold.text 		= PlayerDataManager.Instance.mPlayerData.mGold.ToString ();
		mJewel.text 	= PlayerDataManager.Instance.mPlayerData.mJewel.ToString ();
	}

	private void CheckScrollButton()
	{
		// Near the left edge (x > -10) only the right button shows. Past the right limit only the
		// left button shows. In between, the buttons stay as they were, and when both tests pass
		// the second wins.
		if (null == mCurrentTrans)
		{
			return;
		}
		Vector3 temp = mCurrentTrans.transform.localPosition;

		if (temp.x > -10)
		{
			mLeftScrollBtn.SetActive(false);
			mRightScrollBtn.SetActive(true);
		}

		if (mCurrentTrans.transform.localPosition.x < mOffsetNum * mOffset)
		{
			mLeftScrollBtn.SetActive(true);
			mRightScrollBtn.SetActive(false);
		}
	}

	/// <summary>
	/// Reuses existing children in order and instantiates only the surplus. For example, with 3
	/// children and 5 entries, 3 are re-initialised and 2 are created. Children beyond the list
	/// count are left as they were, and no Reposition is called here.
	/// </summary>
	private void InitGoods (UIGrid grid, List<ShopGoodsData> list)
	{
		int childCount = grid.transform.childCount;
		for (int i = 0; i < list.Count; ++i)
		{
			if (i < childCount)
			{
				UIShopItem item = grid.GetChild(i).GetComponent<UIShopItem>();
				
				item.Init(list[i]);
			}
			else
			{
				CreateItem(list[i],grid.transform);
			}
		}
	}

	/// <summary>
	/// Same reuse pattern as InitGoods, but the grid is repositioned afterwards.
	/// </summary>
	private void InitGifts (List<BaseItemData> list)
	{
		int childCount = mGiftGrid.transform.childCount;
		for (int i = 0; i < list.Count; ++i)
		{
			if (i < childCount)
			{
				UIGiftItem item = mGiftGrid.GetChild(i).GetComponent<UIGiftItem>();
				
				item.Init(list[i]);
			}
			else
			{
				CreateGiftItem(list[i]);
			}
		}

		mGiftGrid.Reposition ();
	}

	private void CreateItem(ShopGoodsData data ,Transform trans)
	{
		// Clones the mShopItem template, parents it under the grid, initialises it and then
		// activates it.
		UIShopItem item = (UIShopItem)GameObject.Instantiate(mShopItem);
		GameObjectHelper.AddChild (trans, item.transform, true, true);
		item.Init(data );
		
		item.gameObject.SetActive(true);
	}

	private void CreateGiftItem(BaseItemData data)
	{
		UIGiftItem item = (UIGiftItem)GameObject.Instantiate(mGiftItem);
		GameObjectHelper.AddChild (mGiftGrid.transform, item.transform, true, true);
		item.Init(data );
		
		item.gameObject.SetActive(true);
	}

	private void SetPageData ()
	{
		mOffset = -710f;
		mLimitLeft = 0f;

		switch (mShopTag)
		{
		case eShopTagType.Tag_Coin:
			// Two entries fit per page. For example, 6 coin goods give mOffsetNum 2, so the right
			// edge is x = -1420. With 2 goods it is 0, so no turning is possible.
			mOffsetNum = mCoinList.Count / 2f - 1f;
			mCurrentTrans = mCoinGrid.transform.parent;
			break;
			
		case eShopTagType.Tag_Jewel:
			mOffsetNum = mJewelList.Count / 2f - 1f;
			mCurrentTrans = mJewelGrid.transform.parent;
			break;

		case eShopTagType.Tag_Prop:
			mOffsetNum = mPropList.Count / 2f - 1f;
			mCurrentTrans = mPropGrid.transform.parent;
			break;

		case eShopTagType.Tag_Role:
			mOffsetNum = mRoleList.Count / 2f - 1f;
			mCurrentTrans = mRoleGrid.transform.parent;
			break;
		}

		mScrollBtn.SetActive (true);
		ResetPanel ();
	}

	public void LeftScrollBtn()
	{
		OnTurnPage (true);
	}
	
	public void RightScrollBtn()
	{
		OnTurnPage (false);
	}

	private void OnTurnPage(bool isLeft)
	{
		// Turning left adds 710 to x and turning right subtracts it, because mOffset is negative.
		Vector3 pos = isLeft ? mCurrentTrans.localPosition - new Vector3(mOffset, 0, 0) : mCurrentTrans.localPosition + new Vector3(mOffset, 0, 0);
		
		// Clamped to the left edge, where the left button is hidden.
		if (pos.x >= mLimitLeft)
		{
			pos.x = mLimitLeft;
			mLeftScrollBtn.SetActive (false);
		}
		else
		{
			mLeftScrollBtn.SetActive (true);
		}

		// Clamped to the right edge. When mOffsetNum is 0, both limits are 0 and both buttons are
		// hidden.
		if (pos.x <= mOffset * mOffsetNum)
		{
			pos.x = mOffset * mOffsetNum;
			mRightScrollBtn.SetActive (false);
		}
		else
		{
			mRightScrollBtn.SetActive (true);
		}

		SpringPanel.Begin(mCurrentTrans.gameObject, pos, Strength);
	}

	private void ResetPanel ()
	{
		// A still-running SpringPanel would keep pulling toward its old target after x is reset,
		// so it is removed first.
		SpringPanel spring = mCurrentTrans.GetComponent<SpringPanel> ();
		if (null != spring)
		{
			Destroy (spring);
		}

		UIPanel panel = mCurrentTrans.GetComponent<UIPanel> ();
		
		mCurrentTrans.localPosition = new Vector3 (0, mCurrentTrans.localPosition.y, 0);
		// CheckScrollButton runs after each manual drag stops, because OnTurnPage is not involved
		// then.
		mCurrentTrans.GetComponent<UIScrollView> ().onStoppedMoving = CheckScrollButton;

		panel.clipOffset = Vector2.zero;

		mLeftScrollBtn.SetActive (false);
		mRightScrollBtn.SetActive (true);
				
		if (mCurrentDataList != null)
		{
			// The page buttons show only when the current list has more than two entries.
			mScrollBtn.SetActive(mCurrentDataList.Count > 2);
		}
	}

	public void OnTagJewel ()
	{
		if (mShopTag == eShopTagType.Tag_Jewel)
		{
			return;
		}

		mShopTag = eShopTagType.Tag_Jewel;

		mCurrentDataList = mJewelList;
		SetPageData ();
	}

	public void OnTagCoin ()
	{
		if (mShopTag == eShopTagType.Tag_Coin)
		{
			return;
		}

		mShopTag = eShopTagType.Tag_Coin;

		mCurrentDataList = mCoinList;
		SetPageData ();
	}

	/// <summary>
	/// There is no early return here, so the gift view is reset on every selection.
	/// </summary>
	public void OnTagGift ()
	{
		mShopTag = eShopTagType.Tag_Gift;

		mGiftCode.value = string.Empty;

		for (int i = 0; i < mGiftGrid.transform.childCount; ++i)
		{
			// GameObject.Destroy is deferred to the end of the frame, so childCount stays stable
			// while this loop runs.
			GameObject.Destroy (mGiftGrid.transform.GetChild (i).gameObject);
		}

		mGetGiftBtn.SetActive (true);
		mBackGiftBtn.SetActive (false);

		mScrollBtn.SetActive (false);

		mInGiftObj.SetActive (true);
		mOutGiftObj.SetActive (false);
	}

	public void OnTagProp ()
	{
		if (mShopTag == eShopTagType.Tag_Prop)
		{
			return;
		}

		mShopTag = eShopTagType.Tag_Prop;

		mCurrentDataList = mPropList;
		SetPageData ();
       
	}

	public void OnTagRole ()
	{
		if (mShopTag == eShopTagType.Tag_Role)
		{
			return;
		}
		
		mShopTag = eShopTagType.Tag_Role;
		
		mCurrentDataList = mRoleList;
		SetPageData ();
	}

	public override void HidePanel()
	{
		// Closing the shop during battle resumes the paused battle.
		if (AppContext.Instance.GameScene == eGameScene.GS_BATTLE_SCENE)
		{
			BattleScene.IsPause = false;

            BattleScene.Instance.UIBattleScene.CheckSkillEffect();
		}

		if(null != GlobalUIManager.Instance.mAnimatorObj)
		{
			GlobalUIManager.Instance.mAnimatorObj.SetActive(true);
		}

		if(mIsOpenSmallLevelPanel)
		{
			UILevelPanel.Instance.mSmallLevelDetail.gameObject.SetActive(true);
			mIsOpenSmallLevelPanel = false;
		}

		base.HidePanel ();
	}

	public void S2C_BuyGoods()
	{
		FreshUIData ();

		if (null == mCurrentGoodsItem)
		{
			return;
		}

		// Item ID from the metadata of the bought entry's TemplateID, used as the prop or role ID.
		int templateId = ShopMetaDataManager.Instance.GetMetaData (mCurrentGoodsItem.mData.mShopItem.TemplateID).mItemID;

		string giftTips = LocalizationHelper.GetValue("ID_Get");
		
		switch (mCurrentGoodsItem.mData.mShopData.mSubType)
		{
			// Currency goods return before the sound and hint; only the labels refreshed above
			// change.
			case ShopMetaData.eShopType.Jewel:
			case ShopMetaData.eShopType.Glod:
				return;
			
			case ShopMetaData.eShopType.Prop:
                PlayerDataManager.Instance.mPlayerData.AddGoodsNum(templateId, mCurrentGoodsItem.mData.mShopItem.Reward, false);
				giftTips = string.Format(giftTips, mCurrentGoodsItem.mData.mShopData.mName, mCurrentGoodsItem.mData.mShopItem.Reward);
				break;
			
			case ShopMetaData.eShopType.Role:
                // The new-role panel opens and the button state is refreshed only when UnLockRole
                // returns true; the hint is shown either way.
                if (PlayerDataManager.Instance.mPlayerData.UnLockRole(templateId))
                {
                    GlobalUIManager.Instance.OpenNewRolePanel(templateId);

                    mCurrentGoodsItem.CheckRole();
                }

                 giftTips = string.Format(giftTips,  mCurrentGoodsItem.mData.mShopData.mName, mCurrentGoodsItem.mData.mShopItem.Reward);
				break;
		}

        AudioManager.PlaySound("25", 0f);
        UIMessage.ShowHint(giftTips);
	}

	public void C2S_Gift()
	{
		Message_Gift message = new Message_Gift ();
		message.mGiftCode = mGiftCode.value;
		// The wait panel blocks input for three seconds while the reply, handled by S2C_Gift, is
		// pending.
		Net.Instance.Send (message);

		UIMessage.ShowWaitPanel(3F);
	}

	public void S2C_Gift(List<BaseItemData> list)
	{
		mGetGiftBtn.SetActive (false);
		mBackGiftBtn.SetActive (true);
		
		mScrollBtn.SetActive (false);
		
		mInGiftObj.SetActive (false);
		mOutGiftObj.SetActive (true);


        int count = list.Count;
        mOffset		= -175f;
        // For example, 8 gifts give mOffsetNum 2, so x ranges from -350 to mLimitLeft 350. With 4
        // gifts both limits are 0.
        mOffsetNum	= (count - 4) / 2f;
        mLimitLeft	= -mOffset * mOffsetNum;

        mCurrentTrans = mGiftGrid.transform.parent;
        InitGifts (list);
		

		FreshUIData ();

        GlobalUIManager.Instance.FreshUIData();
    }

	/// <summary>
	/// 获得商店所有数据列表
	/// </summary>
	public void C2S_GetGoodsData(eShopTagType type=eShopTagType.Tag_Jewel)
	{
		mTempType = type;

		if(SmallLevelDetail.Instance != null && SmallLevelDetail.Instance.isActiveAndEnabled)
		{
			mIsOpenSmallLevelPanel = true;
			SmallLevelDetail.Instance.gameObject.SetActive(false);
		}

		// The cached result from the player data is used directly, so no request is sent here.
		S2C_GetGoodsData (PlayerDataManager.Instance.mPlayerData.mShopResult);
	}

	public void S2C_GetGoodsData (Message_ShopList.MessageResult? result)
	{
		// A missing result leaves the panel uninitialised and the previous data in place.
		if (!result.HasValue)
		{
			return;
		}

		mShopData = new Dictionary<int, ShopGoodsData> ();
		List<Message_ShopList.DataShopInfo> shopList = result.Value.mShopList;
		for (int i = 0; i < shopList.Count; ++i)
		{
			ShopGoodsData data = new ShopGoodsData ();
			data.mShopData = ShopMetaDataManager.Instance.GetMetaData(shopList[i].TemplateID);
			data.mShopItem = shopList[i];

			mShopData.Add (data.mShopData.mID, data);
		}

		Init (mTempType);
	}
	
	//购买
	public void Purchase(string productID,string cost)
	{
		// Starts the store purchase for the product ID; the cost argument is not used in this
		// method.
		Debug.Log ("Enter Purchase");

        GoogleIAB.purchaseProduct(productID);

		Debug.Log ("End Purchase");
	}

	public override void OnEnable()
	{
		base.OnEnable();
	}

	public override void OnDisable()
	{
		base.OnDisable();
	}

}

/// <summary>
/// Pairs a shop metadata entry with the server's shop item record for one product.
/// </summary>
public class ShopGoodsData
{
	public ShopMetaData							mShopData;
	public Message_ShopList.DataShopInfo		mShopItem;
}
