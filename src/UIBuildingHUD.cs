/*
 * Shows one building's health bar as a static singleton: Awake registers the instance and
 * OnDestroy clears it. Start caches the UISprite that UpdateSlider fills with current/max; for
 * example 30 of 120 fills 0.25.
 */
using UnityEngine;

/// <summary>
/// 建筑物血条
/// </summary>
public class UIBuildingHUD : MonoBehaviour 
{
    public static UIBuildingHUD Instance
    {
        get { return mInstance; }
    }

    private UISprite mSlider;

    private void Awake()
    {
        mInstance = this;
    }

	// Use this for initialization
    private void Start()
    {
        mSlider = GetComponent<UISprite>();
        if (null == mSlider)
        {
            Debug.LogError(" Fail to Get Component : UITexture ");
            return;
        }
    }

    public void UpdateSlider(float current, float max)
    {
        mSlider.fillAmount = current/max;
    }

    private void OnDestroy()
    {
        mSlider = null;
        mInstance = null;
    }

    private static UIBuildingHUD mInstance = null;
}
