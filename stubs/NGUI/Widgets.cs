// Stands in for NGUI's widgets and panels: UIWidget, UILabel, UISprite, UITexture, UIPanel, UIDrawCall
// and UIRoot. They hold what the game sets on them (text, sprite name, colour, size, fill, texture,
// clip offset); nothing is drawn. A panel gathers the widgets below it into one draw call at NGUI's
// first render queue (3000) once it has any, and each widget reports its panel's draw call.
using System.Collections.Generic;
using UnityEngine;

public class UIDrawCall
{
    public int renderQueue;
}

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;

    /// <summary>The draw call of the panel above this widget; null until the panel has made one.</summary>
    public UIDrawCall drawCall
    {
        get
        {
            UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
            return panel != null && panel.drawCalls.Count > 0 ? panel.drawCalls[0] : null;
        }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }

    public string text = "";
    public Effect effectStyle = Effect.None;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
}

public class UISprite : UIWidget
{
    public string spriteName;
    public float fillAmount = 1f;

    /// <summary>There is no atlas to take the sprite's own size from, so this only snaps the widget to
    /// whole pixels, as NGUI does for every widget.</summary>
    public void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
    }
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}

public class UIPanel : MonoBehaviour
{
    public Vector2 clipOffset;
    public List<UIDrawCall> drawCalls = new List<UIDrawCall>();

    void Awake()
    {
        // A copy made by Instantiate makes its own draw calls.
        drawCalls = new List<UIDrawCall>();
    }

    void LateUpdate()
    {
        if (drawCalls.Count == 0 && GetComponentsInChildren<UIWidget>().Length > 0)
            drawCalls.Add(new UIDrawCall { renderQueue = 3000 });
    }
}

public class UIRoot : MonoBehaviour
{
    public float pixelSizeAdjustment = 1f;
}
