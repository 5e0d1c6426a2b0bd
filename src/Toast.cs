/*
 * Holds the resource paths of three toast prefabs and picks one for each toast kind through
 * ToastPath. MakeText is the public entry for a text message, and CreateModel takes a prefab path
 * and returns a GameObject.
 */
using UnityEngine;
using DG.Tweening;

public class Toast : MonoBehaviour
{
    private const string TOAST_TEXT_PATH = "Prefabs/Tools/Toast_Text";                  // Toast 预制路径
    private const string TOAST_IMAGE_PATH = "Prefabs/Tools/Toast_Image";                // Toast 预制路径
    private const string TOAST_IMAGE_TEXT_PATH = "Prefabs/Tools/Toast_Image_Text";      // Toast 预制路径


    private enum ToastType
    {
        Text = 0,
        Image,
        ImageAndText
    }

    /// <summary>
    /// 消息Toast
    /// </summary>
    public static void MakeText(string text)
    {
    }
    private static GameObject CreateModel(string path)
    {
        return null;
    }

    /// <summary>
    /// Any value outside the three enum members, such as a cast integer, falls back to the text
    /// prefab path.
    /// </summary>
    private static string ToastPath(ToastType toastType)
    {
        switch (toastType)
        {
            case ToastType.Text:
                return TOAST_TEXT_PATH;
            case ToastType.Image:
                return TOAST_IMAGE_PATH;
            case ToastType.ImageAndText:
                return TOAST_IMAGE_TEXT_PATH;
            default:
                return TOAST_TEXT_PATH;
        }
    }
}
