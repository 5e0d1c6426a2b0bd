// Stands in for NGUI's input side: UICamera (the event cameras and the current touch), UIButton,
// UIEventTrigger, UIToggle and UIInput. They hold their values; the OnClick message that UICamera
// sends a clicked object runs the onClick list (a button only while it is enabled). The engine
// stand-in reports no touches, so clicks come only from code that sends that message.
using System.Collections.Generic;
using UnityEngine;

/// <summary>NGUI's list type; buffer holds the items.</summary>
public class BetterList<T>
{
    public T[] buffer = new T[0];
    public int size { get { return buffer.Length; } }

    public void Add(T item)
    {
        var list = new List<T>(buffer);
        list.Add(item);
        buffer = list.ToArray();
    }

    public void Remove(T item)
    {
        var list = new List<T>(buffer);
        list.Remove(item);
        buffer = list.ToArray();
    }
}

public class UICamera : MonoBehaviour
{
    /// <summary>One pointer (mouse or finger) as NGUI tracks it.</summary>
    public class MouseOrTouch { }

    /// <summary>Every enabled event camera.</summary>
    public static BetterList<UICamera> list = new BetterList<UICamera>();
    public static MouseOrTouch currentTouch;
    public static GameObject hoveredObject;

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public Color hover = Color.white;
    public Color pressed = Color.white;

    Color mDisabledColor = Color.grey;
    Color mDefaultColor = Color.white;
    string mNormalSprite;
    bool mEnabled = true;

    /// <summary>The colour of the button at rest; also shown at once on its widget while it is enabled.</summary>
    public Color defaultColor
    {
        get { return mDefaultColor; }
        set
        {
            mDefaultColor = value;
            if (isEnabled) SetWidgetColor(value);
        }
    }

    /// <summary>The sprite shown at rest; set on the button's sprite at once.</summary>
    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null) sprite.spriteName = value;
        }
    }

    /// <summary>A disabled button is greyed and its collider is off, so it takes no clicks.</summary>
    public bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider c = GetComponent<Collider>();
            return c != null ? c.enabled : mEnabled;
        }
        set
        {
            mEnabled = value;
            Collider c = GetComponent<Collider>();
            if (c != null) c.enabled = value;
            SetWidgetColor(value ? mDefaultColor : mDisabledColor);
        }
    }

    void SetWidgetColor(Color c)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null) widget.color = c;
    }

    void OnClick()
    {
        if (isEnabled) EventDelegate.Execute(onClick);
    }
}

public class UIEventTrigger : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        EventDelegate.Execute(onClick);
    }
}

public class UIToggle : MonoBehaviour
{
    public bool value;
}

public class UIInput : MonoBehaviour
{
    public string value = "";
}
