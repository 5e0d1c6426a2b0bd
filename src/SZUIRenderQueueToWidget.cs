using UnityEngine;

/// <summary>
/// Each update copies the widget's draw-call render queue plus rendererQOffset onto the renderer's
/// shared material, so this renderer sorts relative to the NGUI widget.
/// </summary>
[ExecuteInEditMode]
class SZUIRenderQueueToWidget : MonoBehaviour
{
    public UIWidget widget = null;
    public bool runOnlyOnce = false;
    public int rendererQOffset = 1;

    void Update()
    {
        Renderer rd = GetComponent<Renderer>();

        if(widget == null)
        {
            widget = GetComponent<UIWidget>();
        }

        if(widget != null && widget.drawCall != null && rd != null) 
        {
            int renderQ = widget.drawCall.renderQueue + rendererQOffset;
            // A non-positive sum is skipped, keeping the material's existing queue; with the
            // default offset of 1 this only happens for a negative base queue.
            if(renderQ > 0)
            {
                // Writes to sharedMaterial, so every renderer using this material gets the same
                // queue.
                rd.sharedMaterial.renderQueue = renderQ;
            }
        }

        // Only in play mode does runOnlyOnce disable the component after one update; in edit mode
        // it keeps syncing.
        if(runOnlyOnce && Application.isPlaying) 
        {
            this.enabled = false;
        }
    }
}
