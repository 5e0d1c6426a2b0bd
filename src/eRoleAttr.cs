/// <summary>
/// Role kinds, used as ChariotMetaData ids; the chariot is row id 1 (PlayerData reads it with the
/// literal 1).
/// </summary>
public enum eRoleAttr
{
    Chariot = 1,
}
