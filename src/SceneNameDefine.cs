/// <summary>
/// 用于保存场景名字
/// </summary>
public class SceneNameDefine
{
    /// <summary>
    /// Plain string constants; changing one changes what every reader of it receives, not the scene
    /// asset itself.
    /// </summary>
    public const string MainScene = "MainScene";
    public const string BattleScene = "BattleScene";
    public const string LoadingScene = "Loading";
    public const string LevelScene = "LevelScene";
    public const string LoginScene = "LoginScene";
    public const string Login_FB_VK = "Login_FB_VK";
}
