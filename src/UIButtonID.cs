/*
 * Attaches an integer ID to an object, defaulting to -1.
 */
using UnityEngine;

public class UIButtonID : MonoBehaviour {

    public int mID = -1;
}
