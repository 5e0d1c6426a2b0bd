using UnityEngine;

public class UIBackgroundResize : MonoBehaviour
{
    /// <summary>
    /// change the size of the background
    /// </summary>
    /// <param name="size">Size.</param>
    public void HorizontalResize(float size)
    {
        Debug.Log(size);

        // Multiplies the current scale, so calling this again compounds; calling it twice with 1.5
        // gives 2.25.
        this.transform.localScale *= size;
    }

}
