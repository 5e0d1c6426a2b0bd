/// <summary>
/// 技能工厂类
/// </summary>
public class PlayerSkillFactory
{
    public PlayerSkillFactory()
    {
    }

    /// <summary>
    /// Maps a configured skill type to the skill component that runs it, created through
    /// GameObjectHelper.Create. The result is typed as IPlayerSkill, so callers handle every kind
    /// through the base class.
    /// </summary>
    public static IPlayerSkill Create(SkillConfigData.eSkillType skillType)
    {
        switch (skillType)
        {
            // Each case returns at once, so at most one component is created per call.
            case SkillConfigData.eSkillType.Skill_Pendulum:
                return GameObjectHelper.Create<PlayerSkill_Pendulum>();

            case SkillConfigData.eSkillType.Skill_FallItem:
                return GameObjectHelper.Create<PlayerSkill_FallItem>();

            case SkillConfigData.eSkillType.Skill_Marine:
                return GameObjectHelper.Create<PlayerSkill_Marine>();

            case SkillConfigData.eSkillType.Skill_BoxingGlove:
                return GameObjectHelper.Create<PlayerSkill_BoxingGlove>();

            case SkillConfigData.eSkillType.Skill_Bulldozer:
                return GameObjectHelper.Create<PlayerSkill_Bulldozer>();

            case SkillConfigData.eSkillType.Skill_Bomb:
                return GameObjectHelper.Create<PlayerSkill_Bomb>();

            case SkillConfigData.eSkillType.Skill_Vortex:
                return GameObjectHelper.Create<PlayerSkill_Vortex>();

            case SkillConfigData.eSkillType.Skill_FlightProps:
                return GameObjectHelper.Create<PlayerSkill_FlightProps>();

            // Skill_Other has no component of its own here and is served by the buff skill
            // component.
            case SkillConfigData.eSkillType.Skill_Other:
                return GameObjectHelper.Create<PlayerSkill_Buff>();

            case SkillConfigData.eSkillType.Skill_DOT:
                return GameObjectHelper.Create<PlayerSkill_DOT>();

            case SkillConfigData.eSkillType.Skill_Chainsaw:
                return GameObjectHelper.Create<PlayerSkill_Chainsaw>();

            case SkillConfigData.eSkillType.Skill_Tornado:
                return GameObjectHelper.Create<PlayerSkill_Tornado>();

            case SkillConfigData.eSkillType.Skill_Strengthen:
                return GameObjectHelper.Create<PlayerSkill_Strengthen>();

            case SkillConfigData.eSkillType.Skill_Controller:
                return GameObjectHelper.Create<PlayerSkill_Controller>();

            case SkillConfigData.eSkillType.Skill_RecoverHP:
                return GameObjectHelper.Create<PlayerSkill_RecoverHP>();
        }
        // Any type without a case gives null and creates nothing, so callers must check the result
        // before use.
        return null;
    }
}
