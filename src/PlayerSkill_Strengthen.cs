/*
 * Starts a timed strengthen effect on mMarine and shows the duration on the skill item, then
 * destroys itself once the duration passes.
 */
using UnityEngine;

public class PlayerSkill_Strengthen : IPlayerSkill
{
    float mDurationTime;

    protected override void PrepareSkillData()
    {
        mDurationTime = mSkillConfigData.mSkillDuration;
        // The use countdown starts even when mMarine is null.
        mSkillItem.StartUseCD(mDurationTime);

        if (null == mMarine)
        {
            return;
        }
        mMarine.StrengthenBegin(mSkillConfigData);
    }

    protected override void PrepareSkillObject()
    {
    }

    protected override void OnDamage()
    {
    }

    protected override void OnSkillEnd()
    {
    }

    protected override void UpdateSkill()
    {
        mDurationTime -= Time.deltaTime;
        if (mDurationTime< 0)
        {
            Destroy(gameObject);
        }
    }

    void OnDestroy()
    {

    }
}
