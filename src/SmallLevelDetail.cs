/*
 * Fills and shows a level detail panel for one scene: its title, the player's soldier and skill
 * slots, a row of monster models, background art, coin reward and energy cost. Init stores the
 * scene data first, then runs the role, skill and monster setup. C2S_EnterGame later reads the
 * same stored data, hands the scene and chapter IDs to AppContext and asks the global UI manager
 * to enter the game. A static Instance points at the first panel that woke and is cleared on
 * destroy.
 */
using UnityEngine;

public class SmallLevelDetail : UIBasePanel
{
    #region 数据
    public static SmallLevelDetail Instance;
    public SkillItem mSkillItem;
    public UIGrid mMySkillGrid;

    public UILabel mLevelIndex;
    public UILabel mCoinReward;
    public UILabel mNeedPower;

    public UITexture mBackGround;

    public UIGrid mRoleGrid;
    public GameObject mRoleContainer;

    public GameObject mSkillNote;

    private SceneMetaData mData;
    #endregion

    #region 方法

    void Awake()
    {
        if (null == Instance)
        {
            Instance = this;
        }
    }
       
    public void Init(SceneMetaData data)
    {
        // Must be stored before InitMonster, which reads the monster list from it.
        mData = data;
        
        mLevelIndex.text = data.mName;
        InitRoleData();
        InitSkillData();
        InitMonster();

        LoottableMetaData loo = LoottableMetaDataManager.Instance.GetMetaData(data.mAwardID);
        // Without loot data the method stops before it sets the background, reward and cost, and
        // before it activates the panel.
        if (loo == null)
        {
            return;
        }

        mBackGround.mainTexture = Resources.Load<Texture2D>(data.mInfoImage);
        mCoinReward.text = loo.mEntityNum.ToString();
        // The energy cost is shown with a leading minus; e.g. 6 becomes -6.
        mNeedPower.text = "-" + data.mCostEnergy;

        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
	}

    /// <summary>
    /// Rebuilds the skill grid: old children are destroyed, then one SkillItem is made per slot up
    /// to the configured maximum. Locked slots get ID -1 and pixel-perfect sizing; the others get
    /// their stored skill ID at 60 by 60.
    /// </summary>
    public void InitSkillItem()
    {
        for(int i = 0; i < mMySkillGrid.transform.childCount; i ++)
        {
            // Destroy takes effect after the current frame, so childCount and the indices stay
            // stable while this loop runs.
            Destroy(mMySkillGrid.transform.GetChild(i).gameObject);
        }

        for(int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; i ++)
        {
            if (PlayerDataManager.Instance.mPlayerData.IsSkillSlotLocked(i))
            {
                CreateSkillItem(i, -1, mMySkillGrid.transform, eEquipSkillType.MySKillLock, true);
            }
            else
            {
                CreateSkillItem(i, PlayerDataManager.Instance.mPlayerData.mSkillSlots[i], mMySkillGrid.transform, eEquipSkillType.MySkill);
            }
        }

        // Reposition lays the grid out now, and repositionNow asks NGUI to lay it out again on its
        // next update.
        mMySkillGrid.Reposition();
        mMySkillGrid.repositionNow = true;
    }

    public void InitRoleData()
    {
        int[] roles = PlayerDataManager.Instance.mPlayerData.mSoldierSlots;
        // Role items are matched to soldier slots by position, so the grid needs at least as many
        // items as there are slots.
        UILevelRoleItem[] items = mRoleGrid.GetComponentsInChildren<UILevelRoleItem>();

        for(int i = 0; i < roles.Length; i ++)
        {
            items[i].Init(i, roles[i]);
        }
    }

    public void InitSkillData()
    {
        int[] skills = PlayerDataManager.Instance.mPlayerData.mSkillSlots;

        UILeveSkillItem[] items = mMySkillGrid.GetComponentsInChildren<UILeveSkillItem>();
        // If the counts differ, the whole refresh is skipped, including the new-skill marker.
        if (items.Length != skills.Length)
        {
            return;
        }

        int i;
        for (i = 0; i < skills.Length; i++)
        {
            items[i].Init(i, skills[i]);
        }

        // The marker is hidden first and shown as soon as any owned skill is flagged as new.
        mSkillNote.SetActive(false);
        //检测是否有新技能
        var mNeedSkillList = PlayerDataManager.Instance.mPlayerData.mHaveSkills;
        for(int j = 0; j < mNeedSkillList.Count; j++)
        {
            if (mNeedSkillList[j].mIsNew == true)
            {
                mSkillNote.SetActive(true);
                return;
            }
        }
    }

    public void InitMonster()
    {
        float sizeOffsetX = 0f;

        for (int i = 0; i < mRoleContainer.transform.childCount; i ++)
        {
            Destroy(mRoleContainer.transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < mData.mMonsterAppearanceId.Count; i++)
        {
            MonsterAppearance data = MonsterAppearanceManager.Instance.GetMetaData(mData.mMonsterAppearanceId[i]);
            if (data == null)
            {
                // A missing appearance or model ends the loop, so the monsters after it are not
                // shown.
                return;
            }

            GameObject model = GameObjectHelper.InstantiatePrefab(data.mModel);
            if (null == model)
            {
                return;
            }

            GameObjectHelper.AddChild(mRoleContainer.transform, model.transform, true, true);

            // Each monster is moved left by 2.5 per position, plus 1.5 for each unit by which the
            // second size entry exceeds 1; e.g. index 2 with size 1.4 gives x = -(5 + 0.6) = -5.6.
            sizeOffsetX = i * 2.5f + (data.mSize[1] - 1f) * 1.5f;
            model.transform.localPosition = new Vector3(-sizeOffsetX, model.transform.localPosition.y, model.transform.localPosition.z);

            IdleAnimation animation = GameObjectHelper.MakeComponentOnObject<IdleAnimation>(model);
            if (null != animation)
            {
                animation.InitAnimation(data.mActionID, data.mActionSpeed);
            }
        }

        
    }


    private void CreateSkillItem(int index, int skillId, Transform grid, eEquipSkillType type, bool isMakePixePerfect = false)
    {
        var item = Instantiate(mSkillItem);
        item.name = "item " + index;
        item.transform.parent = grid;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        // Items made here are never draggable and never bind the unlock click.
        item.Init(index, skillId, type, false, isMakePixePerfect, false);
        item.gameObject.SetActive(true);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Instance = null;
        mData = null;
    }

    public void ClosePanel()
    {
        gameObject.SetActive(false);
    }

    public void C2S_EnterGame()
    {
        // A scene ID of -1 is rejected with an error, and nothing is sent.
        if (mData.mID == -1)
        {
            Debug.LogError("Fail Find sceneID :" + mData.mID);
            return;
        }

        AppContext.PendingOpenSceneID = mData.mID;
        AppContext.PendingOpenChapterID = mData.mChapterID;

        // The local game data flag is reset to false before the enter request.
        AppContext.IsUseLocalGameData = false;

        GlobalUIManager.Instance.C2S_EnterGame(eEnterGameType.Normal);
    }

    #endregion

}
