// Stands in for NGUI's layout and dragging: UIGrid (lays its real children out in cells), UIScrollView,
// SpringPanel (eases a panel's object to a position and tells the scroll view it stopped), and
// UIDragDropItem / UIDragDropContainer. A drag runs from UICamera's OnDragStart, OnDrag and OnDragEnd
// messages; the engine stand-in reports no touches, so only code that sends them starts one.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Cells per row; 0 keeps every child on one row.</summary>
    public int maxPerLine;
    public bool hideInactive;
    /// <summary>Set to lay the children out on the next frame.</summary>
    public bool repositionNow;

    /// <summary>The children in their order under the grid (the active ones only when hideInactive).</summary>
    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        foreach (Transform child in transform)
            if (!hideInactive || child.gameObject.activeSelf) list.Add(child);
        return list;
    }

    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    /// <summary>Puts the children in cells from the grid's origin: left to right, then rows downwards.</summary>
    public void Reposition()
    {
        repositionNow = false;
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; ++i)
        {
            int x = maxPerLine > 0 ? i % maxPerLine : i;
            int y = maxPerLine > 0 ? i / maxPerLine : 0;
            list[i].localPosition = new Vector3(x * cellWidth, -y * cellHeight, list[i].localPosition.z);
        }
    }

    void Update()
    {
        if (repositionNow) Reposition();
    }
}

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();

    public OnDragNotification onStoppedMoving;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
}

public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }

    /// <summary>Closes on the target by a share of the distance each frame, moving the panel's clip
    /// offset the other way so its clipped area stays in place.</summary>
    void Update()
    {
        Vector3 before = transform.localPosition;
        Vector3 after = Vector3.LerpUnclamped(before, target, 1f - Mathf.Exp(-strength * Time.unscaledDeltaTime));
        bool done = (after - target).sqrMagnitude < 0.001f;
        if (done) after = target;
        transform.localPosition = after;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null) panel.clipOffset -= (Vector2)(after - before);
        if (!done) return;
        enabled = false;
        UIScrollView view = GetComponent<UIScrollView>();
        if (view != null && view.onStoppedMoving != null) view.onStoppedMoving();
    }
}

public class UIDragDropContainer : MonoBehaviour
{
    /// <summary>Where a dropped item goes; the container itself when null.</summary>
    public Transform reparentTarget;
}

public class UIDragDropItem : MonoBehaviour
{
    /// <summary>Drag a copy, leaving the item itself in place.</summary>
    public bool cloneOnDrag;
    public bool interactable = true;

    protected Transform mTrans;
    protected Transform mParent;
    protected UIRoot mRoot;
    protected UICamera.MouseOrTouch mTouch;
    protected bool mDragging;

    void OnDragStart()
    {
        if (!interactable || !enabled || mDragging) return;
        UIDragDropItem item = this;
        if (cloneOnDrag)
        {
            GameObject clone = (GameObject)Instantiate(gameObject);
            clone.transform.SetParent(transform.parent, false);
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localRotation = transform.localRotation;
            clone.transform.localScale = transform.localScale;
            item = clone.GetComponent<UIDragDropItem>();
        }
        item.mTouch = UICamera.currentTouch;
        item.mDragging = true;
        item.OnDragDropStart();
    }

    void OnDragEnd()
    {
        if (!mDragging || mTouch != UICamera.currentTouch) return;
        OnDragDropRelease(UICamera.hoveredObject);
    }

    /// <summary>Lifts the item out of its parent, above everything under the UI root, with its collider
    /// off so that the surface under it can be found.</summary>
    protected virtual void OnDragDropStart()
    {
        mTrans = transform;
        mParent = mTrans.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
        Collider c = GetComponent<Collider>();
        if (c != null) c.enabled = false;
        if (mRoot != null) mTrans.SetParent(mRoot.transform, true);
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        if (!interactable || !mDragging || !enabled || mTouch != UICamera.currentTouch) return;
        OnDragDropMove(delta * (mRoot != null ? mRoot.pixelSizeAdjustment : 1f));
    }

    protected virtual void OnDragDropMove(Vector2 delta)
    {
        mTrans.localPosition += (Vector3)delta;
    }

    /// <summary>A copy is dropped and removed; the item itself goes into the container under it, or
    /// back to its old parent.</summary>
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        if (cloneOnDrag)
        {
            NGUITools.Destroy(gameObject);
        }
        else
        {
            UIDragDropContainer container = surface != null ? NGUITools.FindInParents<UIDragDropContainer>(surface) : null;
            Transform to = container == null ? mParent : container.reparentTarget != null ? container.reparentTarget : container.transform;
            mTrans.SetParent(to, true);
            Collider c = GetComponent<Collider>();
            if (c != null) c.enabled = true;
        }
        OnDragDropEnd();
    }

    protected virtual void OnDragDropEnd()
    {
        mDragging = false;
        mTouch = null;
    }
}
