/*
 * Picks a random element from a list, returning default(T) for a null list.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomHelper
{

    /// <summary>
    /// 利用该函数获取在一个范围内的随机数
    /// 保持列表中的数值一直是非空的
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    public static T RandomFromList<T>(List<T> list)
    {
        if (list == null)
            return default(T);

        int temCount = list.Count;

        // The int overload of Random.Range excludes the maximum, so the index runs from 0 to
        // Count-1; the list must be non-empty.
        return list[Random.Range(0, temCount)];
    }
}
