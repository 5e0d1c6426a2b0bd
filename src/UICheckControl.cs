/*
 * Lets the battle camera be controlled only while this widget is held down.
 */
using UnityEngine;

/// <summary>
/// 检测是否控制屏幕
/// </summary>
public class UICheckControl : MonoBehaviour
{
    void OnPress(bool isPressed)
    {
        BattleScene.Instance.mCameraControl.mCanControl = isPressed;
    }
}
