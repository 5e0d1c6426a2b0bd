/*
 * Holds one row of the AI config table: a trigger condition with its threshold, a behavior with
 * its parameter, plus timing, buff and break settings. MonsterAIMetaDataManager fills it and files
 * it first under mAiId and then under the behavior type.
 */
using UnityEngine;

public class MonsterAIMetaData
{
    public enum eAiTriggerType
    {
        None = 0,
        SelfLifeLess = 1,//自身生命值降到百分比数值以下
        MonsterLifeLess = 2,//主人生命值降到百分比数值以下
        MonsterSurvivalLess = 3,//存活的宠物数量小于等于数值
        MonsterSurvivalMore = 4,//存活的宠物数量大于数值
        MonsterDeath=5,//主人死亡逃跑
        HomeLife = 6,//基地生命值降到百分比数值以下
    };

    public enum eAiBehaviorType
    {
        ToHomeDirectionAttack = 1,//面向基地方向直线移动
        ToHomeReverseDirectionFlee = 2,//背向基地方向直线移动
        RandomMove = 3,//随机移动
        AddBuffToMonster = 4,//添加BUFF给同阵营的怪物
        AddBuffToSelf = 5,//添加BUFF给自己
        RushToTargetBomb = 6,//冲向目标引爆
        FollowTargetToDie = 7,//跟随死亡目标死亡
        CallMonsters = 8,//随机召唤怪兽(召唤自身，且自身能引爆)
    };

    public int mAiId;

    public eAiTriggerType mAiTriggerType;

    public float mAiTriggerParameter;

    public eAiBehaviorType mAiBehaviorType;

    public float mAiBehaviorParameter;

    public float mAiTime;

    public int mAiBuff;

    public bool mAiBreak;
}
