/// <summary>
/// 调试输出开关
/// </summary>
public static class DebugTracer
{
    /// <summary>
    /// Logs are shown in the in-game console window.
    /// </summary>
    public static bool OUTPUT_TO_GAME_CONSOLE = false;

    /// <summary>
    /// Debug information is written to the log console.
    /// </summary>
    public static bool OUTPUT_LOG_CONSOLE = false;
}
