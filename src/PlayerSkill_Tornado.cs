/*
 * A PlayerSkill_PushMap variant that crosses to a turning point, pauses, then comes back past the
 * far border. UpdateSkill counts turns in mMoveTimes and pauses by clearing mIsMove. It schedules
 * ChangeMoveState after mParameter_3, which resumes movement and clears the hit list so monsters
 * can be hit again on the way back. Unlike the base class, it excludes flying monsters.
 */
using UnityEngine;

/// <summary>
/// 龙卷风 - 技能.
/// </summary>
public class PlayerSkill_Tornado : PlayerSkill_PushMap
{
    /// <summary>
    /// Turn count: 0 on the first pass, 1 on the return, and 2 ends the skill.
    /// </summary>
    int mMoveTimes;
    /// <summary>
    /// False while paused at a turn. During that time UpdateSkill neither moves nor attacks.
    /// </summary>
    bool mIsMove = true;

    protected override void PrepareSkillData()
    {
        mPushType = (ePushType)(Random.Range(0, 2) + 1);
        mSpeedX = mSkillConfigData.mParameter_1;

        transform.gameObject.name = "Skill_" + mSkillID;
        transform.position = PrepareBornPosition();

        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -100);
    }

    protected override void UpdateSkill()
    {
        if (null == mTransform)
        {
            return;
        }

        if (!mIsMove)
        {
            return;
        }
        
        if (mPushType == ePushType.LeftToRight)
        {
            if (null == mObject)
            {
                return;
            }
            mObject.transform.position += Vector3.right * mSpeedX / 10 * Time.deltaTime;

            float turnPosX;
            // The first pass turns at a point derived from mParameter_4. A left-to-right return
            // pass instead runs to 3 units beyond the top-right corner.
            if (mMoveTimes == 0)
            {
                turnPosX = BattleScene.Instance.GetOffSetPos(mSkillConfigData.mParameter_4, 0f).x;
            }
            else
            {
                turnPosX = BattleScene.Instance.mTopRight.position.x + 3f;
            }

            Vector3 tmpPos = mObject.transform.position;
            if (tmpPos.x > turnPosX)
            {
                mMoveTimes++;
                // The direction flips at once, so the hit test on this same frame already pushes
                // monsters the return way.
                mPushType = ePushType.RightToLeft;
                mIsMove = false;
                // ChangeMoveState is named here as a string, so renaming that method means
                // changing this string too.
                ScheduleHelper.ScheduleOnlyOperation(this, "ChangeMoveState", mSkillConfigData.mParameter_3);
            }

        }
        else if (mPushType == ePushType.RightToLeft)
        {
            if (null == mObject)
            {
                return;
            }
            mObject.transform.position += Vector3.left * mSpeedX / 10 * Time.deltaTime;

            // The first pass uses 1 - mParameter_4 instead of mParameter_4, and the return pass
            // runs 3 units past the left border.
            float turnPosX = mMoveTimes != 0
                ? BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x - 3f
                : BattleScene.Instance.GetOffSetPos(1f - mSkillConfigData.mParameter_4, 0f).x;

            if (mObject.transform.position.x < turnPosX)
            {
                mMoveTimes++;
                mPushType = ePushType.LeftToRight;
                mIsMove = false;
                ScheduleHelper.ScheduleOnlyOperation(this, "ChangeMoveState", mSkillConfigData.mParameter_3);
            }
        }


        // After the return pass leaves the field, mMoveTimes is 2 and the skill ends.
        if ( mMoveTimes >= 2 )
        {
            OnSkillEnd();
            return;
        }

        // false excludes the Fly zombie type.
        CaleAttackRange(false);
    }
    
    /// <summary>
    /// Clearing the list lets monsters hit on the first pass be hit again on the return.
    /// </summary>
    void ChangeMoveState()
    {
        mIsMove = true;
        mAttackedMonsterList.Clear();
    }
}
