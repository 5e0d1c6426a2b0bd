using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The player's chariot, the base the monsters march on. Its stats are the chariot row (id 1) at
/// the player's chariot level; it carries the marines of the soldier slots and the viral that pays
/// for skills, and it stands as the FrontDoor attack node, the only node whose attacks reach it
/// (Monster.OnDamagePlayer).
/// </summary>
public class Player : ICreature
{
    private const string HEAD_NODE = "BD_touding";

    private static Player mPlayer;

    [HideInInspector]
    public List<IPlayerSkill> mMarineList = new List<IPlayerSkill>();

    /// <summary>
    /// Where the HP bar of the battle UI is shown.
    /// </summary>
    [HideInInspector]
    public Transform mHeadPoint;

    private float mViral = 0f;
    private float mMaxViral = 0f;

    private GameObject mModel;

    /// <summary>
    /// The health state the model shows: 100, 50 or 0 (ChariotMetaData model fields).
    /// </summary>
    private int mBloodState = 100;

    public static Player GetPlayer
    {
        get { return mPlayer; }
    }

    public float Viral
    {
        get { return mViral; }
        set { mViral = value; }
    }

    public float MaxViral
    {
        get { return mMaxViral; }
    }

    /// <summary>
    /// Sets the chariot up from the chariot table and the player data; called once the object is in
    /// the scene (BattleSceneNodeManager.InitBattleSceneNode).
    /// </summary>
    public void CreatePlayer()
    {
        mPlayer = this;
        Camp = (int)ICreature.eCamp.Player;
        CreatureType = eCreatureType.Player;

        PlayerData playerData = PlayerDataManager.Instance.mPlayerData;
        mChariotMetaData = ChariotMetaDataManager.Instance.GetMetaData((int)eRoleAttr.Chariot, playerData.mChariotLevel);
        if (null == mChariotMetaData)
        {
            Debug.LogError("Fail to Find ChariotMetaData , Level : " + playerData.mChariotLevel);
            return;
        }
        Level = playerData.mChariotLevel;
        // MaxHP is the row's Blood (ICreature.GetMaxHP); the Defense is read by Monster.GetMonsterAttack.
        InitProperty();
        mMaxViral = mChariotMetaData.mViralupper;
        mViral = 0f;

        // Camp 1 puts the chariot under the creature root's player node, beside the monster node.
        CreateCreature();
        ChangeModel(mChariotMetaData.mModelBlood100);
        CreateHeadPoint();

        AttackNodeManager.Instance.AddNode(mTransform, AttackNode.eAttackNodeType.FrontDoor);

        CreateMarines();
    }

    private void CreateHeadPoint()
    {
        Transform head = (null == mModel) ? null : GameObjectHelper.GetComponentInChildren<Transform>(mModel, HEAD_NODE);
        mHeadPoint = new GameObject(HEAD_NODE).transform;
        GameObjectHelper.AddChild(mTransform, mHeadPoint);
        if (null != head)
        {
            mHeadPoint.position = head.position;
        }
    }

    /// <summary>
    /// One marine for each soldier in the slots (-1 locked, 0 empty), with the gun it has equipped.
    /// </summary>
    private void CreateMarines()
    {
        mMarineList.Clear();
        PlayerData playerData = PlayerDataManager.Instance.mPlayerData;
        for (int i = 0; i < playerData.mSoldierSlots.Length; ++i)
        {
            int soldierID = playerData.mSoldierSlots[i];
            if (soldierID <= 0)
            {
                continue;
            }
            MarineMetaData marineData = MarineMetaDataManager.Instance.GetMetaData(soldierID);
            GunsDetailMetaData gunData = playerData.GetEquipGunData(soldierID);
            if (null == marineData || null == gunData)
            {
                Debug.LogError("Fail to Find Marine or Gun MetaData : " + soldierID);
                continue;
            }
            IPlayerSkill marine = PlayerSkillFactory.Create(SkillConfigData.eSkillType.Skill_Marine);
            marine.InitMarine(marineData);
            marine.InitGunData(gunData);
            // The gun's skill row is shared by all its levels; the level's stats are in the gun data.
            marine.Init(gunData.mGunSkillID, 1, 0f);
            GameObjectHelper.AddChild(mTransform, marine.transform);
            mMarineList.Add(marine);
        }
    }

    public void AddViral(int num)
    {
        mViral = Mathf.Min(mViral + num, mMaxViral);
    }

    /// <summary>
    /// Spends cost viral; false, spending nothing, when there is not enough.
    /// </summary>
    public bool OnUseViral(int cost)
    {
        if (mViral < cost)
        {
            return false;
        }
        mViral -= cost;
        return true;
    }

    private void ChangeModel(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        GameObject model = GameObjectHelper.InstantiatePrefab(path);
        if (null == model)
        {
            return;
        }
        if (null != mModel)
        {
            Destroy(mModel);
        }
        mModel = model;
        GameObjectHelper.AddChild(mTransform, mModel.transform);
    }

    private void PlayEffect(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        GameObject effect = GameObjectHelper.InstantiatePrefab(path);
        if (null != effect)
        {
            GameObjectHelper.AddChild(mTransform, effect.transform);
        }
    }

    /// <summary>
    /// At half and at no health the chariot plays the state's effect and, after the state's delay,
    /// shows the state's model.
    /// </summary>
    private void CheckBloodState()
    {
        if (mBloodState > 0 && Dead)
        {
            mBloodState = 0;
            StartCoroutine(ChangeBloodState(mChariotMetaData.mEffectBlood0, mChariotMetaData.mEffectDelay0, mChariotMetaData.mModelBlood0));
        }
        else if (mBloodState > 50 && HP * 2f <= MaxHP)
        {
            mBloodState = 50;
            StartCoroutine(ChangeBloodState(mChariotMetaData.mEffectBlood50, mChariotMetaData.mEffectDelay50, mChariotMetaData.mModelBlood50));
        }
    }

    private IEnumerator ChangeBloodState(string effect, float delay, string model)
    {
        PlayEffect(effect);
        yield return new WaitForSeconds(delay);
        ChangeModel(model);
    }

    #region ICreature

    public override void ResetAI()
    {
    }

    /// <summary>
    /// The chariot is never dragged.
    /// </summary>
    public override bool CanDrag()
    {
        return false;
    }

    public override bool OnDamage(SkillDamage damage)
    {
        if (!CanBeAttack())
        {
            return false;
        }
        HP -= damage.mDamageValue;
        if (HP < 0)
        {
            HP = 0;
        }
        if (null != BattleScene.Instance && null != BattleScene.Instance.UIBattleScene)
        {
            BattleScene.Instance.UIBattleScene.SetHUD(HP, MaxHP);
            BattleScene.Instance.UIBattleScene.ShowHurtNum(damage.mDamageValue);
        }
        CheckBloodState();
        if (Dead)
        {
            OnDead(null);
        }
        return true;
    }

    public override bool CanBeAttack()
    {
        if (Dead)
        {
            return false;
        }
        if (IsInvincible)
        {
            return false;
        }
        return true;
    }

    public override void PropsDisappear()
    {
    }

    public override bool IsOnLand()
    {
        return true;
    }

    /// <summary>
    /// The battle is lost when the chariot falls; BattleScene itself only checks for the win.
    /// </summary>
    protected override void OnCreatureDead()
    {
        if (null != BattleScene.Instance)
        {
            BattleScene.Instance.StartCoroutine(BattleScene.Instance.OnGameOver(false));
        }
    }

    protected override void UpdateCreature()
    {
    }

    /// <summary>
    /// Ends the buffs whose time is up, as Monster does.
    /// </summary>
    protected override void UpdateInterval()
    {
        UpdateBuff();
    }

    protected override void PrepareCreatureData()
    {
        CurrentSkillID = -1;
    }

    protected override void PrepareCreature()
    {
    }

    /// <summary>
    /// The chariot stands where the scene puts it.
    /// </summary>
    protected override bool CanMove()
    {
        return false;
    }

    /// <summary>
    /// The player's skills are objects of their own (IPlayerSkill); the chariot uses none.
    /// </summary>
    protected override bool CanUseSkill(int skill)
    {
        return false;
    }

    protected override bool UseSkill(int skillID)
    {
        return false;
    }

    protected override void ClearAllAIBehaviour()
    {
    }

    public override void OnDead(SkillConfigData skillData)
    {
        if (CreatureState == eCreatureState.Dead)
        {
            return;
        }
        CreatureState = eCreatureState.Dead;
        ClearAllBattleBuff();
        OnCreatureDead();
    }

    #endregion
}
