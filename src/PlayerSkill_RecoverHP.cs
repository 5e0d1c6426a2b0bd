/*
 * Heals the player, either as a heal over time on every marine or as one instant top-up, chosen by
 * mSkillClass. The DOT path attaches an effect to each marine and keeps the duration counting down
 * in UpdateSkill. The instant path heals and ends immediately. OnSkillEnd starts the cooldown,
 * removes tracked effects and destroys the skill.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSkill_RecoverHP : IPlayerSkill
{
    public enum eRecoverType
    {
        DOT = 1,
        Once = 2
    }

    float mDurationTime;
    eRecoverType mRecoverType;
    List<GameObject> mEffectList = new List<GameObject>();

    protected override void PrepareSkillData()
    {
        transform.gameObject.name = "Skill_" + mSkillID;

        mDurationTime = mSkillConfigData.mSkillDuration;
        // A value of 1 means DOT and 2 means Once. Any other value runs neither branch, and the
        // skill only waits out its duration.
        mRecoverType = (eRecoverType)mSkillConfigData.mSkillClass;
    }

    protected override void PrepareSkillObject()
    {
        AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);

        if (eRecoverType.DOT == mRecoverType)
        {
            for (int i = 0; i < Player.GetPlayer.mMarineList.Count; ++i)
            {
                GameObject fire = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);
                GameObjectHelper.AddChild(Player.GetPlayer.mMarineList[i].mTransform, fire.transform);
                mEffectList.Add(fire);

                Player.GetPlayer.mMarineList[i].RecoverHPBegin(mSkillConfigData);
            }
            // Shows the duration on the skill item. The cooldown itself starts in OnSkillEnd.
            BeginCountDown();
            
        }
        else if (eRecoverType.Once == mRecoverType)
        {
            GameObject fire = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);
            // This effect is not added to mEffectList, so OnSkillEnd leaves it on the player.
            GameObjectHelper.AddChild(Player.GetPlayer.mTransform, fire.transform);

            // For example, an mParameter_1 of 0.3 with a MaxHP of 1000 adds 300.
            Player.GetPlayer.AddHP(Player.GetPlayer.MaxHP * mSkillConfigData.mParameter_1);
            OnSkillEnd();
        }
    }

    protected override void OnDamage()
    {
    }

    protected override void OnSkillEnd()
    {
        StartCD();

        for(int i=0;i< mEffectList.Count;++i)
        {
            if ( null != mEffectList[i] )
            {
                Destroy(mEffectList[i]);
            }
        }      

        Destroy(mTransform.gameObject);
    }

    protected override void UpdateSkill()
    {
        if ( null == mTransform )
        {
            return;
        }
         mDurationTime -= Time.deltaTime;
        if (mDurationTime < 0)
        {
            OnSkillEnd();
        }
    }

    void BeginCountDown()
    {
        mSkillItem.StartUseCD(mDurationTime);
    }

    void StartCD()
    {
        mSkillItem.StartCD();
    }

    void OnDestroy()
    {

    }
}
