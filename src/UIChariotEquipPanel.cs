/*
 * A panel for assigning soldier types to the chariot's slots. Init refreshes slot data and builds
 * a role list: owned soldiers first, marked unlocked, then every other soldier from metadata. It
 * then creates a head item per entry, shows the slot assignments and displays the chariot model
 * and stats. The user selects a head item, then clicks a slot item to place it there; closing the
 * panel saves the slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIChariotEquipPanel : UIBasePanel {
    public const string CHARIOT_EQUIP_PANEL_PATH = "UI/MainUI/UIChariotEquipPanel";

    public static UIChariotEquipPanel Instance;
    public UIRoleHeadItemEx mRoleItemPrefab;
    public UIGrid mRoleGrid;
    public UIGrid mMyRoleGrid;

    public UILabel mLevel;
    public UISprite mProgress;
    public UILabel mPercent;
    public UILabel mHP;
    public UILabel mAC;
    public UILabel mSoldierCount;
    public Transform mModel;
    public List<Transform> mLabelTranfroms;

    private List<MarineMetaData> mMarineDataDic;
    private UIRoleHeadItemEx mCurrentItem;
    public bool mIsOpenSmallLevelPanel;
    public VoidDelegate mEquipCallback;

    void Awake() {
        if (null == Instance) {
            Instance = this;
        }
    }

    void OnDestory() {
        Instance = null;
        mCurrentItem = null;
        mRoleItemPrefab = null;
        mRoleGrid = null;
        mMyRoleGrid = null;
        mLevel = null;
        mProgress = null;
        mPercent = null;
        mHP = null;
        mAC = null;
        mSoldierCount = null;
        mModel = null;
        mLabelTranfroms = null;
        mMarineDataDic.Clear();
    }

    public void Init(bool isOpenSmallLevelPanel) {
        // The model becomes the global animator object, which UIHelpPanel reactivates when it
        // hides.
        GlobalUIManager.Instance.mAnimatorObj = mModel.gameObject;

        PlayerDataManager.Instance.mPlayerData.CheckOpenSlodierSlots(PlayerDataManager.Instance.mPlayerData.mChariotLevel, true);
        mIsOpenSmallLevelPanel = isOpenSmallLevelPanel;
        mMarineDataDic = new List<MarineMetaData>();

        foreach (SoldierData data in PlayerDataManager.Instance.mPlayerData.mSoldiers) {
            MarineMetaData metaData = MarineMetaDataManager.Instance.GetMetaData(data.mID);
            // Owned soldiers are flagged unlocked here; CreateRoleItem later disables the collider
            // of any entry still flagged locked, so those heads can't be selected.
            metaData.mIsLock = false;
            mMarineDataDic.Add(metaData);
        }

        foreach (KeyValuePair<int, MarineMetaData> item in MarineMetaDataManager.Instance.MetaDataMap) {
            bool isExit = false;
            // A linear scan keeps each soldier id once: metadata entries already added as owned
            // soldiers are skipped.
            for (int i = 0; i < mMarineDataDic.Count; ++i) {
                if (mMarineDataDic[i].mID == item.Key) {
                    isExit = true;
                }
            }
            if (!isExit) {
                mMarineDataDic.Add(item.Value);
            }
        }

        CreateRoleItem();

        InitPlayerRoleData();

        InitChariotData();
    }

    public void InitChariotModel(ChariotMetaData metaData) {
        GameObject obj = GameObjectHelper.InstantiatePrefab(metaData.mModelBlood100);
        if (null == obj) {
            return;
        }
        GameObjectHelper.AddChild(mModel, obj.transform);
        // The model is turned to 180 degrees about Y, scaled up 38 times and moved to the UI
        // layer.
        obj.transform.localRotation = Quaternion.Euler(obj.transform.localRotation.x, 180, obj.transform.localRotation.z);
        obj.transform.localScale *= 38;

        LayerMaskHelper.SetLayer(obj.transform.gameObject, "UI");

        for (int i = 0; i < metaData.mRolenumber; ++i) {
            // Seat names are numbered from 1, so i = 0 looks for Character_dummy_01; a missing
            // seat leaves its label untouched.
            string name = "Character_dummy_0" + (i + 1);
            Transform trans = GameObjectHelper.GetComponentInChildren<Transform>(obj, name);
            if (null == trans) {
                continue;
            }
            // Each label takes the seat's world position and is then raised 30 local units, so
            // mLabelTranfroms needs at least mRolenumber entries.
            mLabelTranfroms[i].position = trans.position;
            mLabelTranfroms[i].localPosition += Vector3.up * 30;
            mLabelTranfroms[i].gameObject.SetActive(true);
        }
    }

    public void InitChariotData() {
        int lv = PlayerDataManager.Instance.mPlayerData.mChariotLevel;
        float exp = PlayerDataManager.Instance.mPlayerData.mChariotExp;

        // Stats come from the row keyed by 1 and the player's level; if no row exists, nothing on
        // the panel is updated.
        ChariotMetaData metaData = ChariotMetaDataManager.Instance.GetMetaData(1, lv);
        if (metaData == null)
        {
            return;
        }
        InitChariotModel(metaData);
        mLevel.text = lv.ToString();
        // At or above the max level the bar is full and reads MAX. Otherwise exp 30 against an
        // mExperience of 120 shows "30/120" and a fill of 0.25.
        if (lv >= GameConfig.MAX_Chariot_LEVEL) {
            mProgress.fillAmount = 1.0f;
            mPercent.text = "MAX";
        } else {
            mPercent.text = exp.ToString() + "/" + metaData.mExperience.ToString();
            mProgress.fillAmount = exp / metaData.mExperience;
        }

        mHP.text = metaData.mBlood.ToString();
        mAC.text = metaData.mDefense.ToString();
        mSoldierCount.text = metaData.mRolenumber.ToString();
    }

    private void CreateRoleItem() {
        // DestroyImmediate removes the old heads at once, so Reposition below lays out only the
        // new ones; Destroy would leave them in place until the end of the frame.
        foreach (Transform child in mRoleGrid.GetChildList()) {
            GameObject.DestroyImmediate(child.gameObject);
        }

        for (int i = 0; i < mMarineDataDic.Count; ++i) {
            UIRoleHeadItemEx item = Instantiate(mRoleItemPrefab) as UIRoleHeadItemEx;
            GameObjectHelper.AddChild(mRoleGrid.transform, item.transform);
            item.gameObject.name = "Role_" + i;
            item.Init(i, mMarineDataDic[i], mMarineDataDic[i].mIsLock);
            item.gameObject.SetActive(true);
            item.transform.GetComponent<BoxCollider>().enabled = !mMarineDataDic[i].mIsLock;

        }

        mRoleGrid.Reposition();
        mRoleGrid.repositionNow = true;
    }

    public override void InitPlayerRoleData() {
        int[] slots = PlayerDataManager.Instance.mPlayerData.mSoldierSlots;
        UILevelRoleItemEx[] items = mMyRoleGrid.GetComponentsInChildren<UILevelRoleItemEx>();
        // Slot i maps to the i-th UILevelRoleItemEx under mMyRoleGrid, so the grid needs at least
        // as many items as there are slots.
        for (int i = 0; i < slots.Length; ++i) {
            items[i].InitRole(i, slots[i]);
        }
        UILevelPanel.Instance.FreshUIData();
    }

    public void OnRoleItemClicked(UIRoleHeadItemEx item) {
        // Keeps a single selection: the old head is unchecked before the new one is checked, and
        // clicking the selected head again does nothing.
        if (mCurrentItem == item) {
            return;
        }
        if (null != mCurrentItem) {
            mCurrentItem.OnChecked(false);
        }
        mCurrentItem = item;
        mCurrentItem.OnChecked(true);
    }

    public void OnItemClick(GameObject sender) {
        if (null == sender) {
            return;
        }
        UIRoleHeadItemEx item = sender.GetComponent<UIRoleHeadItemEx>();
        if (null == item) {
            return;
        }
        OnRoleItemClicked(item);
    }

    public void OnMoveEnd() {
        if (null != mEquipCallback) {
            mEquipCallback();
        }
    }

    public void OnMyRoleItemClicked(UILevelRoleItemEx item) {
        if (null == mCurrentItem) {
            return;
        }
        // Nothing happens without a selection, when the slot already holds the selected role, or
        // when the slot's role id is -1.
        if (mCurrentItem.mRoleID == item.mRoleID) {
            return;
        }
        if (item.mRoleID == -1) {
            return;
        }

        int[] slots = PlayerDataManager.Instance.mPlayerData.mSoldierSlots;
        // Any slot already holding the selected role is set to 0 before the role is placed, so a
        // role fills at most one slot. For example, slots [5,0,7] with role 7 selected and slot 1
        // clicked become [5,7,0].
        for (int i = 0; i < slots.Length; ++i) {
            if (slots[i] == mCurrentItem.mRoleID) {
                slots[i] = 0;
            }
        }
        slots[item.mIndex] = mCurrentItem.mRoleID;

        InitPlayerRoleData();
    }

    public void OpenHelpPanel() {
        GlobalUIManager.Instance.OpenHelpPanel(eHelpType.Equip);
    }

    public void OnCloseBtnClick() {
        // Slots are saved on close. When the panel was opened from the small level detail, that
        // panel is shown again and its role data reloaded.
        HidePanel();

        PlayerDataManager.Instance.mPlayerData.SaveSoldierSlots();

        if (mIsOpenSmallLevelPanel) {
            UILevelPanel.Instance.mSmallLevelDetail.gameObject.SetActive(true);
            SmallLevelDetail.Instance.InitRoleData();
        }
    }
}
