/*
 * An integer 2D point that sorts by X first and Y second, prints as "x,y", and converts to a Unity
 * Vector2 for float math.
 */
using System;
using UnityEngine;

/// <summary>
/// 整数向量
/// </summary>
public struct IntVector2 : IComparable<IntVector2>
{
    private int mX;
    private int mY;

    public IntVector2(int x, int y)
    {
        mX = x;
        mY = y;
    }

    public static IntVector2 ZERO = new IntVector2(0, 0);

    #region IComparable<IntVector2> 成员

    /// <summary>
    /// Orders lexicographically: X decides unless the two are equal, then Y decides; for example
    /// (1,5) precedes (2,0), and (2,0) precedes (2,3).
    /// </summary>
    public int CompareTo(IntVector2 other)
    {
        int tem = 0;
        if ((tem = X.CompareTo(other.X)) != 0)
            return tem;

        if ((tem = Y.CompareTo(other.Y)) != 0)
            return tem;

        return 0;
    }

    #endregion

    /// <summary>
    /// 转化为只有浮点数的2D向量
    /// </summary>
    public Vector2 ToFloatVector()
    {
        // Each int is widened to float, so values beyond 2^24 in size can round to a nearby float.
        return new Vector2
        {
            x = mX,
            y = mY
        };
    }

    public override string ToString()
    {
        return string.Format("{0},{1}", mX, mY);
    }

    public int X
    {
        get { return mX; }
        set { mX = value; }
    }

    public int Y
    {
        get { return mY; }
        set { mY = value; }
    }
}
