/*
 * Switches a bullet between two effect objects so that exactly one is active, and does nothing
 * unless both are assigned.
 */
using UnityEngine;

/// <summary>
/// 特殊表现组件，修改子弹的表现特效
/// </summary>
public class MarineSkill_Effect : MonoBehaviour
{
    public GameObject mEffect_1;
    public GameObject mEffect_2;

    /// <summary>
    /// 改变子弹特效
    /// </summary>
    /// <param name="flag"></param>
    public void OnChangeEffect(bool flag)
    {
        if (null == mEffect_1 || null == mEffect_2)
            return;
        mEffect_1.SetActive(!flag);
        mEffect_2.SetActive(flag);
    }
}
