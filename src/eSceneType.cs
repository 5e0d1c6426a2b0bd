/// <summary>
/// 场景类型
/// </summary>
public enum eSceneType
{
    /// <summary>
    /// The level map; battle scene ids (60000001 and up) lie above it.
    /// </summary>
    UILevel = 60000000,
}
