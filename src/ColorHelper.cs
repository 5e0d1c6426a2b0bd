/*
 * Builds Unity colors from 0–255 integer channels by dividing each by 255, so 255 becomes 1.0 and
 * 128 about 0.502.
 */
using UnityEngine;

public static class ColorHelper
{
    public static Color MakeColorWithIntRGBA(int r, int g, int b, int a)
    {
        return new Color((float)r / 255, (float)g / 255, (float)b / 255, (float)a / 255);
    }

    public static Color MakeColorWithIntRGB(int r, int g, int b)
    {
        return new Color((float)r / 255, (float)g / 255, (float)b / 255);
    }
}
