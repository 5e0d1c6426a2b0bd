/*
 * Sweeps the inherited mObject across the scene toward the side with more monsters, at a speed
 * taken from config. It runs the inherited range check each frame until the object passes the far
 * border. Direction, speed and position are stored in PlayerSkill_PushMap fields that are set in
 * PrepareSkillData.
 */
using System.Collections.Generic;
using UnityEngine;

// 推土机技能
public class PlayerSkill_Bulldozer : PlayerSkill_PushMap
{
    private void CalcMoveDirection()
    {
        // Counts only monsters inside the world-x borders, sorted by the sign of their local x; x
        // = 0 counts as right.
        int tLeftCount = 0;
        int tRightCount = 0;

        foreach (KeyValuePair<int, ICreature> pair in CreatureManager.Instance.CreatureMap)
        {
            ICreature tMonster = pair.Value;

            if (null == tMonster)
            {
                continue;
            }

            // 在边界之外的不处理
            if (tMonster.transform.position.x < BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x 
                || tMonster.transform.position.x > BattleSceneNodeManager.Instance.mRightTopBorder.position.x)
            {
                continue;
            }

            if (tMonster.transform.localPosition.x >= 0)
            {
                tRightCount++;
            }
            else
            {
                tLeftCount++;
            }
        }

        //　以少数派为主
        mPushType = tLeftCount <= tRightCount ? ePushType.LeftToRight : ePushType.RightToLeft;
    }

    protected override void PrepareSkillData()
    {
        // The direction is chosen before speed and position are set. For example, 2 monsters on
        // the left and 5 on the right give LeftToRight, and a tie also gives LeftToRight.
        CalcMoveDirection();

        // UpdateSkill moves mObject by this value divided by 10 per second; for example, 50 gives
        // 5 units per second.
        mSpeedX = mSkillConfigData.mParameter_1;
        transform.gameObject.name = "Skill_" + mSkillID;
        transform.position = PrepareBornPosition();
        // Keeps the born x and y but sets local z to -100.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -100f);
    }
    
    protected override void UpdateSkill()
    {
        if (null == mTransform)
        {
            return;
        }

        bool bFinish = false;
        
        // 示例效果：左边进，右边出
        if (ePushType.LeftToRight == mPushType)
        {
            if (null == mObject)
            {
                return;
            }

            mObject.transform.position += Vector3.right * mSpeedX / 10f * Time.deltaTime;

            // Ends 3 units past mTopRight; the leftward case instead uses the left border of
            // BattleSceneNodeManager.
            if (mObject.transform.position.x > BattleScene.Instance.mTopRight.position.x + 3f)
            {
                bFinish = true;
            }
        }
        // 示例技能效果：右边进，左边出
        else if (ePushType.RightToLeft == mPushType)
        {
            if (null == mObject)
            {
                return;
            }

            mObject.transform.position += Vector3.left * mSpeedX / 10f * Time.deltaTime;

            if (mObject.transform.position.x < BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x - 3f)
            {
                bFinish = true;
            }
        }

        if (bFinish)
        {
            OnSkillEnd();
        }
        else
        {
            // The hit check runs on every frame that has not ended the skill.
            CaleAttackRange(false);
        }
    }
}
