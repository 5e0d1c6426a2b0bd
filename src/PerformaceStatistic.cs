/// <summary>
/// 性能统计
/// </summary>
public class PerformaceStatistic
{
    private static PerformaceStatistic mInstance = new PerformaceStatistic();
    public static PerformaceStatistic Instance
    {
        get { return mInstance; }
    }

    /// <summary>
    /// Bytes of every message sent so far.
    /// </summary>
    public long mBytesSent;
}
