/*
 * Sends two saw blades outward from the middle of the scene, one to each side, and damages and
 * knocks back grounded monsters they pass. PrepareSkillData and PrepareBornPosition place the root
 * at the center, and PrepareSkillObject builds the blades and their effects. UpdateSkill then
 * moves the blades each frame and calls CaleAttackRange until a blade passes its border. OnAttack
 * uses mAttackedMonsterList, so each monster is hit at most once per cast, even when both blades,
 * or many frames, overlap it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZBattle;

// 电锯技能
public class PlayerSkill_Chainsaw : IPlayerSkill
{
    public enum eMoveType
    {
        MiddleToLeftRight = 1,  //怪物集中自中央向左右两边移动
    }
    /// <summary>
    /// Blade speed comes from mParameter_1, and OnAttack uses the same value as the knockback
    /// force.
    /// </summary>
    private float mSpeedX = 0f;
    private GameObject mToRightObject = null;
    private GameObject mToLeftObject = null;

    /// <summary>
    /// Effect objects are parented to the root, but UpdateSkill does not move them.
    /// </summary>
    private GameObject mToRightEffectObject = null;
    private GameObject mToLeftEffectObject = null;

    /// <summary>
    /// The only mode; nothing in this class changes it.
    /// </summary>
    private eMoveType mPushType = eMoveType.MiddleToLeftRight; 

    /// <summary>
    /// Monsters already hit during this cast.
    /// </summary>
    private List<ICreature> mAttackedMonsterList = new List<ICreature>();

    protected override void PrepareSkillData()
    {
        mSpeedX = mSkillConfigData.mParameter_1;
        transform.gameObject.name = "Skill_" + mSkillID;
        transform.position = PrepareBornPosition();
        // The z of -100 replaces the -3 from PrepareBornPosition.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -100f);
    }
    protected override void PrepareSkillObject()
    {
        if (eMoveType.MiddleToLeftRight == mPushType)
        {
            // The right blade uses mSkillAnimation_2 with effect mSkillAnimation_4, and the left
            // uses mSkillAnimation_1 with mSkillAnimation_3; the sound plays once for each blade
            // that loads.
            mToRightObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_2);
            if (null != mToRightObject)
            {
                GameObjectHelper.AddChild(transform, mToRightObject.transform, true, true);

                AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
            }
            mToRightEffectObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_4);
            if (null != mToRightEffectObject)
            {
                GameObjectHelper.AddChild(transform, mToRightEffectObject.transform, true, true);
            }

            mToLeftObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);
            if (null != mToLeftObject)
            {
                GameObjectHelper.AddChild(transform, mToLeftObject.transform, true, true);

                AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
            }
            mToLeftEffectObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_3);
            if(null != mToLeftEffectObject)
            {
                GameObjectHelper.AddChild(transform, mToLeftEffectObject.transform, true, true);
            }
        }
    }
    
    protected override void OnDamage()
    {

    }

    protected override void OnSkillEnd()
    {
        // Destroys the root, which takes the blades and effects with it.
        GameObject.DestroyObject(mTransform.gameObject);
    }

    protected override void UpdateSkill()
    {
        if (null == mTransform)
        {
            return;
        }

        bool bFinish = false;

        if (eMoveType.MiddleToLeftRight == mPushType)
        {
            if (null != mToRightObject)
            {
                // Each blade moves mSpeedX / 10 units per second; for example, mParameter_1 = 40
                // gives 4.
                mToRightObject.transform.position += Vector3.right * mSpeedX / 10f * Time.deltaTime;

                // mParameter_2 serves both as how far past the border a blade must travel and as
                // the hit range in OnAttack.
                if (mToRightObject.transform.position.x > BattleScene.Instance.mTopRight.position.x + mSkillConfigData.mParameter_2)
                {
                    bFinish = true;
                }
            }
            if (null != mToLeftObject)
            {
                mToLeftObject.transform.position += Vector3.left * mSpeedX / 10f * Time.deltaTime;

                if (mToLeftObject.transform.position.x < BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x - mSkillConfigData.mParameter_2)
                {
                    bFinish = true;
                }
            }
        }

        // Either blade passing its limit ends the whole skill.
        if (bFinish)
        {
            OnSkillEnd();
        }
        else
        {
            CaleAttackRange();
        }
    }
    /// <summary>
    /// 计算攻击范围
    /// </summary>
    private void CaleAttackRange()
    {
        //遍历怪物
        foreach (KeyValuePair<int, ICreature> pair in CreatureManager.Instance.CreatureMap)
        {
            // Skips creatures that are null, outside the monster camp, dead, in HitFall or Pull,
            // not attackable, off the ground, or of the Fly type.
            if (null == pair.Value)
            {
                continue;
            }
            // 目标和自己不是同一阵营
            if (pair.Value.Camp != (int)BattleCamp.Monster)
            {
                continue;
            }
            // 死亡
            if (pair.Value.Dead)
            {
                continue;
            }
            // 处于击飞状态不放技能
            if (pair.Value.CreatureState == IAnimation.eCreatureState.HitFall || pair.Value.CreatureState == IAnimation.eCreatureState.Pull)
            {
                continue;
            }

            if (!pair.Value.CanBeAttack())
            {
                continue;
            }

            if (!pair.Value.IsOnLand())
            {
                continue;
            }

            if (pair.Value.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Fly)
            {
                continue;
            }

            // Each remaining monster is tested against both blades, and the left blade pushes to
            // the left.
            if (eMoveType.MiddleToLeftRight == mPushType)
            {
                OnAttack(mToRightObject, pair.Value, false);
                OnAttack(mToLeftObject, pair.Value, true);
            }
        }
    }
    /// <summary>
    /// 击杀实施
    /// </summary>
    /// <param name="tObject">攻击对象</param>
    /// <param name="tMonster">被击对象</param>
    /// <param name="bToLeft">被击杀方向</param>
    private void OnAttack(GameObject tObject, ICreature tMonster, bool bToLeft)
    {
        // A blade that failed to load never hits anything.
        if (null == tObject)
        {
            return;
        }

        float tMinus;
        float tAtkRange;

        Vector3 tPosition = tObject.transform.position;
        // The gap is the world-x distance scaled by Define.PixelConversionMeter, and it is
        // compared with mParameter_2 plus half the monster's width. For example, a scaled gap of
        // 1.2 with mParameter_2 = 1 and a width of 0.6 gives a range of 1.3, so the hit lands.
        tMinus = Mathf.Abs(tPosition.x - tMonster.transform.position.x) * Define.PixelConversionMeter;
        tAtkRange = mSkillConfigData.mParameter_2 + tMonster.GetCreatureSize().x / 2f;

        if (tMinus <= tAtkRange)
        {
            // 跳过攻击过的怪物,保证只击飞一次
            if (!mAttackedMonsterList.Contains(tMonster))
            {
                // The monster is recorded before the damage, so the other blade in the same loop
                // step skips it.
                mAttackedMonsterList.Add(tMonster);

                Battle.OnAttackFixedDamage(Player.GetPlayer, tMonster, CalcSkillDamage(Player.GetPlayer, tMonster, mSkillConfigData.mSkillHurt), eBlindingNodeType.Chest, false, mSkillConfigData.mHurtDelayTime);
                
                // 做部分击飞效果
                float tForceX = 0;
                if (bToLeft)
                {
                    tForceX = -mSkillConfigData.mParameter_1;
                }
                else
                {
                    tForceX = mSkillConfigData.mParameter_1;
                }

                AudioManager.PlaySound(tMonster.mMonsterAppearanceMetaData.mSkillHitSound);

                // The force x is mParameter_1 with its sign set by the blade's side, and y is
                // mForceY.
                tMonster.HitedEffect(mSkillConfigData, new Vector3(tForceX, mSkillConfigData.mForceY, 0f), eBlindingNodeType.Chest, false);
                tMonster.HitedBuffEffect(mSkillConfigData);
            }
        }
    }
    /// <summary>
    /// 技能出生点
    /// </summary>
    /// <returns></returns>
    private Vector3 PrepareBornPosition()
    {
        Vector3 tPosition = Vector3.zero;

        if (eMoveType.MiddleToLeftRight == mPushType)
        {
            //出生点位于场景左右边界的中点
            float x;
            // The y coordinate is the world y of mMinYNode.
            x = BattleSceneNodeManager.Instance.mMinYNode.position.y;

            // x is the midpoint of the two borders; for example, borders at -10 and 14 give 2.
            tPosition = new Vector3((BattleSceneNodeManager.Instance.mRightTopBorder.position.x + BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x) / 2, x, -3);
        }

        return tPosition;
    }

    private void OnDestroy()
    {
        mToRightObject = null;
        mToLeftObject = null;
        mToRightEffectObject = null;
        mToLeftEffectObject = null;
        // Empties the record of monsters already hit.
        mAttackedMonsterList.Clear();
    }
}
