/*
 * Sets GameObject layers by name and edits a camera's culling mask, a 32-bit field in which bit n
 * means layer n is rendered. RemoveMask tests membership through ContentLayer, which reads a
 * single bit with IsIndexExists.
 */
using UnityEngine;

/// <summary>
/// 图层层级蒙版操作助手类
/// </summary>
public class LayerMaskHelper
{
    public const int EVERYTHING = -1;
    public const int NOTHING = 0;

    /// <summary>
    /// 设置GameObject包括子孙物件的图层
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="layerName"></param>
    public static void SetLayer(GameObject obj, string layerName)
    {
        if (null == obj)
            return;

        // GetComponentsInChildren includes obj's own Transform and by default skips inactive
        // descendants, which keep their old layer.
        Transform[] list = obj.GetComponentsInChildren<Transform>();

        obj.layer = LayerMask.NameToLayer(layerName);
        
        for (int i = 0; i < list.Length; i++)
        {
            (list[i]).gameObject.layer = LayerMask.NameToLayer(layerName);
        }
    }

    /// <summary>
    /// 添加渲染的层级列表
    /// </summary>
    /// <param name="targetCamera">相机对象</param>
    /// <param name="layerName">层的名称</param>
    public static void AddMask(Camera targetCamera, string layerName)
    {
        // A mask of -1 already has every bit set, so OR-ing in one more layer would change
        // nothing.
        if (targetCamera.cullingMask == EVERYTHING)
            return;

        LayerMask newMask = 1 << LayerMask.NameToLayer(layerName);

        targetCamera.cullingMask |= newMask;
    }

    /// <summary>
    /// 移除某个层级的显示
    /// </summary>
    /// <param name="targetCamera"></param>
    /// <param name="layerName"></param>
    public static void RemoveMask(Camera targetCamera, string layerName)
    {
        LayerMask temToBeRemoveMask = 1 << LayerMask.NameToLayer(layerName);

        if (targetCamera.cullingMask == NOTHING)
            return;

        if (ContentLayer(targetCamera, layerName))
        {
            // XOR clears the bit only because ContentLayer confirmed it is set. For a mask of -1,
            // ContentLayer returns true at once, so only this layer is cleared.
            targetCamera.cullingMask ^= temToBeRemoveMask;
        }
    }

    /// <summary>
    /// 判断当前相机包括指定的描述层
    /// </summary>
    /// <param name="targetCamera">相机</param>
    /// <param name="layerName">层的名称</param>
    public static bool ContentLayer(Camera targetCamera, string layerName)
    {
        // 有包括所有层则返回true
        if (targetCamera.cullingMask == EVERYTHING)
            return true;

        // 不包括所有层返回false
        if (targetCamera.cullingMask == NOTHING)
            return false;

        int temIndexValue = LayerMask.NameToLayer(layerName);

        return IsIndexExists(targetCamera.cullingMask, temIndexValue);
    }

    /// <summary>
    /// 判断二进制的int类型的整数是否包括有某个位
    /// </summary>
    /// <param name="value"></param>
    /// <param name="index"></param>
    public static bool IsIndexExists(int value, int index)
    {
        // Shifts the wanted bit down to position 0, then checks that OR-ing in 1 leaves the value
        // unchanged. For value 10 (1010) and index 1 this gives 5 (101), so true; index 2 gives 2
        // (10), so false.
        int temValue = value >> index;

        return (temValue | 1) == temValue;
    }

    /// <summary>
    /// 输出二进制类型的整数
    /// </summary>
    /// <param name="value"></param>
    public static void LogBinaryInt(int value)
    {
        Debug.Log(System.Convert.ToString(value, 2));
    }
}
