using UnityEngine;

/// <summary>
/// Client constants sent to the server and shared by the battle maths.
/// </summary>
public static class Define
{
    /// <summary>
    /// Retail channel of this build; it also suffixes the saved account keys.
    /// </summary>
    public const string RETAILID = "1";

    /// <summary>
    /// Pixels per world unit in the battle scene.
    /// </summary>
    public const float PixelConversionMeter = 100f;

    /// <summary>
    /// 设备ID
    /// </summary>
    public static string UUID
    {
        get { return SystemInfo.deviceUniqueIdentifier; }
    }

    /// <summary>
    /// An eMobileType value for the platform the game runs on.
    /// </summary>
    public static int MobileType
    {
        get
        {
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                    return (int)eMobileType.IOS;
                case RuntimePlatform.Android:
                    return (int)eMobileType.Android;
                default:
                    return (int)eMobileType.Editor;
            }
        }
    }
}

namespace BattleNormal
{
    /// <summary>
    /// The battle's name for the same settings as the global Define.
    /// </summary>
    public static class Define
    {
        public const float PixelConversionMeter = global::Define.PixelConversionMeter;
    }
}
