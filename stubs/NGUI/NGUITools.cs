// Stands in for NGUI's NGUITools: the helpers the game calls (Destroy, FindCameraForLayer,
// FindInParents, GetRoot, PlaySound).
using UnityEngine;

public static class NGUITools
{
    /// <summary>Destroys the object; a game object leaves its parent at once, so it drops out of the
    /// parent's children (and a grid's layout) in this frame already.</summary>
    public static void Destroy(Object obj)
    {
        if (obj == null) return;
        GameObject go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        Object.Destroy(obj);
    }

    /// <summary>The camera that draws the layer: an event camera first, then any enabled camera.</summary>
    public static Camera FindCameraForLayer(int layer)
    {
        int mask = 1 << layer;
        foreach (UICamera uc in UICamera.list.buffer)
        {
            Camera cam = uc.GetComponent<Camera>();
            if (cam != null && (cam.cullingMask & mask) != 0) return cam;
        }
        foreach (Camera cam in Camera.allCameras)
            if ((cam.cullingMask & mask) != 0) return cam;
        return null;
    }

    /// <summary>The first T on the object or one of its parents.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }

    /// <summary>The topmost object above go (go itself when it has no parent).</summary>
    public static GameObject GetRoot(GameObject go)
    {
        return go.transform.root.gameObject;
    }

    /// <summary>Plays the clip once through an AudioSource on the scene's AudioListener; null when
    /// there is no clip or no listener.</summary>
    public static AudioSource PlaySound(AudioClip clip)
    {
        if (clip == null) return null;
        AudioListener listener = Object.FindObjectOfType<AudioListener>();
        if (listener == null) return null;
        AudioSource source = listener.GetComponent<AudioSource>();
        if (source == null) source = listener.gameObject.AddComponent<AudioSource>();
        source.PlayOneShot(clip);
        return source;
    }
}
