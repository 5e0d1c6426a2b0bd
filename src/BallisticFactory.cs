using UnityEngine;

/// <summary>
/// 弹道工厂
/// </summary>
public class BallisticFactory
{
    public BallisticFactory()
    {
    }

    /// <summary>
    /// 根据类型读取弹道类
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static BaseBallistic Create(SkillConfigData.eBallisticType type)
    {
        // Only Rocket is handled; any other type returns null, so callers must check.
        switch (type)
        {
            case SkillConfigData.eBallisticType.Rocket:             //直线弹道
                return GameObjectHelper.Create<RocketBallisticPath>();
        }
        return null;
    }
}
