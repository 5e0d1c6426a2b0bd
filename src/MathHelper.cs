using UnityEngine;

public static class MathHelper
{
    /// <summary>
    /// 获得小时
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public static int GetHour(float seconds)
    {
        return Mathf.FloorToInt(seconds / 3600);
    }
    /// <summary>
    /// 获得分钟
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public static int GetMinute(float seconds)
    {
        // Minute within the hour; for example, 3725 seconds gives 2.
        return Mathf.FloorToInt(seconds / 60) % 60;
    }
    /// <summary>
    /// 获得秒钟
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public static int GetSecond(float seconds)
    {
        return Mathf.FloorToInt(seconds) % 60;
    }

    /// <summary>
    /// 获取需要花费的元宝这么多秒的 就是向上取整
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public static int GetCostYB(float seconds)
    {
        int temHour = GetHour(seconds);
        int temMunute = GetMinute(seconds);
        int temSecond = GetSecond(seconds);

        int temCost = temHour;
        if ((temSecond != 0) || (temMunute != 0))
        {
            temCost++;
        }
        return temCost;
    }
}
