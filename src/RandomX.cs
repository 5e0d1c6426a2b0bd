/*
 * Hands out each integer of the half-open range [start, end) once, in random order. The
 * constructor fills a list, and each call to Next removes and returns a random entry, returning -1
 * once the list is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 用来产生唯一的随机数
/// </summary>
public class RandomX
{
    #region memeber
    private List<int> mValueList = new List<int>();
    #endregion

    #region method
    public RandomX(int endValue)
    {
        Init(0, endValue);
    }

    public RandomX(int startValue, int endValue)
    {
        Init(startValue, endValue);
    }

    private void Init(int startValue, int endValue)
    {
        // An empty or reversed range only logs an error; the list stays empty, so Next returns -1
        // at once.
        if (endValue <= startValue)
        {
            UnityEngine.Debug.LogError("End value is large than start");
            return;
        }

        mValueList.Clear();

        for (int i = startValue; i < endValue; i++)
        {
            mValueList.Add(i);
        }
    }

    /// <summary>
    /// 产生一个随机索引
    /// </summary>
    /// <returns>随机索引,取完时返回-1</returns>
    public int Next()
    {
        int temCount = mValueList.Count;

        if (0 == temCount)
            return -1;

        //强制转换成Int32类型,源来可能是一个float类型
        int temIndex = Math.Min((int)(UnityEngine.Random.value * temCount), temCount - 1);

        // Random.value can be exactly 1, so the Math.Min clamp keeps the index in range; with 5
        // values left, 1.0 × 5 = 5 becomes 4.
        int temResult = mValueList[temIndex];

        mValueList.RemoveAt(temIndex);
		
        return temResult;
    }
    #endregion
}
