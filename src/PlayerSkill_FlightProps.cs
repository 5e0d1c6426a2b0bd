/*
 * A player skill that hits every monster on screen at once: one prefab is placed on each monster,
 * then prefab and monster both tween to a shared random Y, and damage is dealt when each monster's
 * tween ends. mObjectList and mAttackMonsters are index-aligned, since OnAttackEffect reads both
 * with the same index.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class PlayerSkill_FlightProps : IPlayerSkill
{
    private List<GameObject> mObjectList = new List<GameObject>();

    private List<ICreature> mAttackMonsters = new List<ICreature>();

    protected override void PrepareSkillData()
    {
        gameObject.name = "Skill_" + mSkillID;
    }

    protected override void PrepareSkillObject()
    {
        mAttackMonsters = PlayerSkillManager.GetMonstersInScreen();
        for (int i = 0; i < mAttackMonsters.Count; i++)
        {
            GameObject light = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);
            if (null != light)
            {
                GameObjectHelper.AddChild(transform, light.transform);
                AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
                light.transform.localPosition = mAttackMonsters[i].transform.localPosition;
                // Moves the prefab one unit toward negative Z from the monster's local position.
                light.transform.localPosition += Vector3.forward * -1f;
            }
            // Added even when null so the two lists keep the same indices.
            mObjectList.Add(light);
        }
        OnAttackEffect();
    }

    //被怪物攻击
    protected override void OnDamage()
    {

    }

    //技能结束
    protected override void OnSkillEnd()
    {
        Destroy(mTransform.gameObject);
    }

    protected override void UpdateSkill()
    {
        if (null == mTransform)
        {
            return;
        }
    }

    private void OnAttackEffect()
    {
        // One Y is drawn between mParameter_4 and mParameter_5 and shared by all monsters and
        // prefabs.
        float y = BattleScene.Instance.GetOffSetPos(0, Random.Range(mSkillConfigData.mParameter_4, mSkillConfigData.mParameter_5)).y;
        for (int i = 0; i < mAttackMonsters.Count; i++)
        {
            GameObject obj = mObjectList[i];
            if(null != obj)
                obj.transform.DOMove(new Vector3(obj.transform.position.x, y, 0f), DEADTODISPLAYER).SetEase(Ease.InCubic).OnComplete(() =>
                {
                    OnMoveEnd(obj);
                });
            ICreature creature = mAttackMonsters[i];
            if (null != creature)
            {
                AudioManager.PlaySound(creature.mMonsterAppearanceMetaData.mSkillHitSound);
                // The hit reaction plays at once; damage waits until the monster's tween ends.
                creature.Hited(ICreature.eHitDirect.Center);
                creature.transform.DOMove(new Vector3(creature.transform.position.x, y, 0f), DEADTODISPLAYER).SetEase(Ease.InCubic).OnComplete(() =>
                {
                    OnMoveEnd(creature);
                });
            }
        }   
    }

    private void OnMoveEnd()
    {
    }

    private void OnMoveEnd(GameObject obj)
    {
        if (mObjectList.Contains(obj))
        {
            mObjectList.Remove(obj);
            Destroy(obj);
        }

            // Runs on the first prefab tween to finish, whether or not obj was still listed, and
            // destroys the whole skill object.
            OnSkillEnd();
    }

    private void OnMoveEnd(ICreature creature)
    {
        // Damage and hit effect apply only while the creature is still in mAttackMonsters, which
        // OnDestroy clears.
        if (mAttackMonsters.Contains(creature))
        {
            // The config's hurt delay is passed through, so damage can land later than the tween's
            // end.
            Battle.OnAttackFixedDamage(Player.GetPlayer, creature, CalcSkillDamage(Player.GetPlayer, creature, mSkillConfigData.mSkillHurt), eBlindingNodeType.Chest, false, mSkillConfigData.mHurtDelayTime);
            creature.HitedEffect(mSkillConfigData, Vector3.zero, eBlindingNodeType.Chest, false);
        }
    }

    private void OnDestroy()
    {
        mAttackMonsters.Clear();
        mObjectList.Clear();
    }
}
