/*
 * On start, plays the bundled video full screen on black with controls hidden.
 */
using UnityEngine;

public class VideoControl : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        if (Handheld.PlayFullScreenMovie("piantou.mp4", Color.black, FullScreenMovieControlMode.Hidden))
        {
        }
    }
}
