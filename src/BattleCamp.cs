namespace ZBattle
{
    /// <summary>
    /// The values ICreature.Camp holds, as CampManager.CAMP_LOCALPLAYER (1) and
    /// CAMP_MONSTER_WITH_AI (2).
    /// </summary>
    public enum BattleCamp
    {
        Player = 1,
        Monster = 2,
    }
}
