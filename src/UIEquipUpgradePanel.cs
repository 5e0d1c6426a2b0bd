/*
 * Shows the current wall and door equipment with sprite, upgrade cost, attribute value and
 * next-level gain, and drives the upgrade request. Init first calls InitData to load the entries
 * for the player's current levels and gold, then fills each side, looking up the next level only
 * below the level cap. An upgrade button records the chosen type in mEquipType and opens a
 * confirmation dialog, whose callback SendUpgradeMessage sends that type to the server.
 * UpgradeSuccess later reads the same mEquipType to play the matching effect, raise the player's
 * level and redraw through Init.
 */
using UnityEngine;

public class UIEquipUpgradePanel : UIBasePanel
{
    public const string EQUIP_UPGRADE_PANEL_PATH = "UI/MainUI/UIEquipUpgradePanel";
    /// <summary>
    /// Points at the first panel that ran Awake; later instances leave it unchanged, and OnDestroy
    /// clears it.
    /// </summary>
    public static UIEquipUpgradePanel Instance;
    
    public UISprite mWallSprite;                    //围墙的图标显示
    public UILabel mWallNeedPrice;                  //升级围墙的金币
    public UILabel mWallProp;                       //围墙提升的属性
    public UILabel mWallAddProp;                    //围墙增加的量

    public UISprite mDoorSprite;                    //大门的图标显示
    public UILabel mDoorNeedPrice;                  //升级大门的金币
    public UILabel mDoorProp;                       //大门提升的属性
    public UILabel mDoorAddProp;                    //大门增加的量

    public UILabel mMoney;                          //金币数

    public UIButton mWallButton;                    //围墙升级按钮
    public UIButton mDoorButton;                    //大门升级按钮

    public ParticleSystem mWallEffect;
    public ParticleSystem mDoorEffect;

    public Animator mAnimator;           //播放动画

    private EquipMetaData mWallData;                    //围墙的数据
    /// <summary>
    /// Entry for the wall's next level. Init only refreshes it below the cap, so at the cap it
    /// still holds whatever was loaded last.
    /// </summary>
    private EquipMetaData mWallNextData;                    //围墙的数据

    private EquipMetaData mDoorData;                // 大门的数据
    private EquipMetaData mDoorNextData;                //大门的数据

    /// <summary>
    /// Set by OnWallUpGrade or OnDoorUpGrade and read by SendUpgradeMessage and UpgradeSuccess, so
    /// it names the last upgrade button pressed.
    /// </summary>
    private EquipMetaData.eEquipType mEquipType;    //装备的类型

    private void Awake()
    {
        if(null == Instance)
        {
            Instance = this;
        }
    }

    private void Start()
    {
    }

    void Update()
    {
        // Once the current state on layer 0 reaches 90% of its length, a new random Index from 0
        // to 99 is written, and this repeats every frame while the state stays past that point.
        if (mAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9f)
        {
            mAnimator.SetInteger("Index", Random.Range(0, 100));
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Instance = null;
    }
    #region 初始化函数

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void Init()
    {
        InitData();

        GlobalUIManager.Instance.mAnimatorObj = mAnimator.gameObject;

        mWallSprite.spriteName = mWallData.mPicture;
        mWallNeedPrice.text = "升级所需金币：" + mWallData.mCost;
        mWallProp.text = LocalizationHelper.GetValue("ID_HP") + " " + mWallData.mAttributeNum;
        // At or above the cap, the gain label is hidden, the button's collider is turned off so it
        // takes no clicks, and its default colour is greyed to match.
        if (mWallData.mLevel >= GameConfig.MAX_Chariot_LEVEL)
        {
            mWallAddProp.gameObject.SetActive(false);
            mWallButton.GetComponent<BoxCollider>().enabled = false;
            mWallButton.defaultColor = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }
        else
        {
            mWallAddProp.gameObject.SetActive(true);
            mWallNextData = EquipMetaDataManager.Instance.GetMetaData(EquipMetaData.eEquipType.WALL, mWallData.mLevel + 1);
            // The gain is next minus current, e.g. 150 - 100 shows "+50".
            mWallAddProp.text = "+" + (mWallNextData.mAttributeNum - mWallData.mAttributeNum);
            mWallButton.GetComponent<BoxCollider>().enabled = true;
            mWallButton.defaultColor = Vector4.one;
        }

        mDoorSprite.spriteName = mDoorData.mPicture;
        mDoorNeedPrice.text = "升级所需金币：" + mDoorData.mCost;
        mDoorProp.text = LocalizationHelper.GetValue("ID_Defense") + " " + mDoorData.mAttributeNum;
        if (mDoorData.mLevel >= GameConfig.MAX_Chariot_LEVEL)
        {
            mDoorAddProp.gameObject.SetActive(false);
            mDoorButton.GetComponent<BoxCollider>().enabled = false;
            mDoorButton.defaultColor = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }
        else
        {
            mDoorAddProp.gameObject.SetActive(true);
            mDoorNextData = EquipMetaDataManager.Instance.GetMetaData(EquipMetaData.eEquipType.DOOR, mDoorData.mLevel + 1);
            mDoorAddProp.text = "+" + (mDoorNextData.mAttributeNum - mDoorData.mAttributeNum);
            mDoorButton.GetComponent<BoxCollider>().enabled = true;
            mDoorButton.defaultColor = Vector4.one;
        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData()
    {
        // Entries are fetched for the levels stored in the player data, so Init always reflects
        // the player's current levels.
        mWallData = EquipMetaDataManager.Instance.GetMetaData(EquipMetaData.eEquipType.WALL,
            PlayerDataManager.Instance.mPlayerData.GetEquipment(EquipMetaData.eEquipType.WALL).mLevel);
        mDoorData = EquipMetaDataManager.Instance.GetMetaData(EquipMetaData.eEquipType.DOOR,
            PlayerDataManager.Instance.mPlayerData.GetEquipment(EquipMetaData.eEquipType.DOOR).mLevel);
        mMoney.text = PlayerDataManager.Instance.mPlayerData.mGold.ToString();
    }
    #endregion

    #region 升级函数

    public void OnWallUpGrade()
    {
        mEquipType = EquipMetaData.eEquipType.WALL;
        string txt = LocalizationHelper.GetValue("DialogText05");
        // The localized template is filled with the next level's cost and coin name as arguments 0
        // and 1.
        txt = string.Format(txt, mWallNextData.mCost, GlobalUIManager.Instance.GetCoinStr(mWallNextData.mMoneyType));
        // SendUpgradeMessage is passed as the dialog callback, with no second callback.
        UIMessage.ShowDialog(txt, SendUpgradeMessage, null);
    }

    public void OnDoorUpGrade()
    {
        mEquipType = EquipMetaData.eEquipType.DOOR;
        string txt = LocalizationHelper.GetValue("DialogText05");
        txt = string.Format(txt, mDoorNextData.mCost, GlobalUIManager.Instance.GetCoinStr(mDoorNextData.mMoneyType));
        UIMessage.ShowDialog(txt, SendUpgradeMessage, null);
    }

    void SendUpgradeMessage()
    {
        Message_EquipLevelUp message = new Message_EquipLevelUp();
        message.mEquipType = mEquipType;
        Net.Instance.Send(message);
        UIMessage.ShowWaitPanel(3);
    }

    public void UpgradeSuccess()
    {
        switch (mEquipType)
        {
            case EquipMetaData.eEquipType.WALL:
                mWallEffect.Play(true);
                break;
            case EquipMetaData.eEquipType.DOOR:
                mDoorEffect.Play(true);
                break;
        }

        mAnimator.Play("huanhu");
        // The player data is raised before Init so that InitData reads the new level; swapping
        // these two lines would redraw the old level.
        PlayerDataManager.Instance.mPlayerData.EquipUpgrade(mEquipType);
        Init();
    }
    #endregion
}
