/*
 * IsPhone returns true on every platform.
 */
using UnityEngine;

public class PlatformHelper
{
    public static bool IsPhone
    {
        get { return true; }
    }
}
