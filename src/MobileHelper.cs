/*
 * Thin static wrappers over Unity's Handheld API for device vibration and the system busy spinner.
 */
using UnityEngine;

public class MobileHelper
{
    /// <summary>
    /// 振动
    /// </summary>
    public static void Vibrate()
    {
        Handheld.Vibrate();
    }

    /// <summary>
    /// 等待标识
    /// </summary>
    public static void StartActivityIndicator()
    {
        // This overload takes an Android style, and the small spinner is set before
        // StartActivityIndicator shows it.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
        Handheld.StartActivityIndicator();
    }

    /// <summary>
    /// 关闭等待标识
    /// </summary>
    public static void StopActivityIndicator()
    {
        Handheld.StopActivityIndicator();
    }
}
