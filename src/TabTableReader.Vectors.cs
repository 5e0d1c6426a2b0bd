/*
 * Reads a cell as a float list through the List<float> overload and packs the values into a
 * Vector2, Vector3 or Vector4. A failed read, a null list or a count that differs from the
 * vector's size returns false with a zero vector.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The row-index vector overloads that the key overloads call. A cell holds the components
/// separated by '+', like the other list cells, for example "1+2.5+0".
/// </summary>
public partial class TabTableReader
{
    public bool getValue(string colName, int lineIndex, out Vector2 result)
    {
        // The zero vector is set first, so every false return leaves the out value at zero.
        result = new Vector2();
        List<float> values;
        // A cell of "1+2.5" fills x = 1 and y = 2.5, while "1+2.5+0" has three values and is
        // refused here.
        if (!getValue(colName, lineIndex, out values) || values == null || values.Count != 2)
        {
            return false;
        }
        result = new Vector2(values[0], values[1]);
        return true;
    }

    public bool getValue(string colName, int lineIndex, out Vector3 result)
    {
        result = new Vector3();
        List<float> values;
        if (!getValue(colName, lineIndex, out values) || values == null || values.Count != 3)
        {
            return false;
        }
        result = new Vector3(values[0], values[1], values[2]);
        return true;
    }

    public bool getValue(string colName, int lineIndex, out Vector4 result)
    {
        result = new Vector4();
        List<float> values;
        if (!getValue(colName, lineIndex, out values) || values == null || values.Count != 4)
        {
            return false;
        }
        result = new Vector4(values[0], values[1], values[2], values[3]);
        return true;
    }
}
