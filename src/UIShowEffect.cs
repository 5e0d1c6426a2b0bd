/*
 * Each frame sets the attached renderer's material queue to the panel's first draw-call queue plus
 * mRendererQOffset, e.g. 3000 + 3000 = 6000.
 */
using UnityEngine;

public class UIShowEffect : MonoBehaviour {

	public  UIPanel mPanel;
	public Renderer mRenderer;
	public int mRendererQOffset = 3000;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(null == mRenderer)
		{
			mRenderer = transform.GetComponent<Renderer>();
		}
		
		if(null != mRenderer && null != mRenderer.sharedMaterial && null != mPanel && mPanel.drawCalls.Count > 0)
		{
			int q = mPanel.drawCalls[0].renderQueue + mRendererQOffset;
			if(q > 0)
			{
				// sharedMaterial is changed, so every renderer using that material is affected.
				mRenderer.sharedMaterial.renderQueue = q;
			}
		}
	}
}
