/*
 * Converts a screen-pixel drag into world speed using PixelConversionMeter, the camera's
 * orthographic size and DragCoefficient.
 */
using UnityEngine;

public class PlayerTouchHelper
{
    public static Vector3 CalcMoveSpeed(Vector3 touchScreenSpeed)
    {
        float coeff = 1;
        Camera cam = Camera.main;
        if (null != cam)
        {
            coeff = cam.orthographicSize;
        }
        return
            touchScreenSpeed / Define.PixelConversionMeter * coeff * GameConfig.DragCoefficient;
    }
}
