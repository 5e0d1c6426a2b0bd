/*
 * Fits an orthographic camera to a 960x640 design size once, in Awake, when mUseAutoResize is set.
 * InitAdaptType resolves Both to one fit axis, AdaptScreenSize turns that axis into a ratio stored
 * in mSize, and AdaptScreen applies it to orthographicSize and may narrow a partial viewport.
 * ResizeBackground then scales each child UIBackgroundResize by HorizontalResize.
 */
using UnityEngine;

public class UICameraExtend : MonoBehaviour
{
    public enum eResizeType
    {      
        None,//no resize
        Vertical,//宽度
        Horizontal,//高度
        Both,//同时满兄弟 
    }

    public const float WIDTH = 960;
    public const float HEIGHT = 640;
    public float mDefaultSize = 1f;
    public bool mUseAutoResize = true;
    public eResizeType mResizeType = eResizeType.Both;

    /// <summary>
    /// Screen-fit ratio read by AdaptScreen and both clip methods, so it must be set before
    /// AdaptScreen runs.
    /// </summary>
    private float mSize = 0;
    private Camera mCamera = null;
    private Rect mCameraRect;

    void Awake()
    {
        if (!mUseAutoResize)
        {
            return;
        }
        mCamera = gameObject.GetComponent<Camera>();
        if (mCamera == null)
        {
            Debug.LogError("Camera cant find");
        }
        InitAdaptType();
        mSize = AdaptScreenSize;
        AdaptScreen();
        ResizeBackground();
    }

    private void ResizeBackground()
    {
        UIBackgroundResize[] cc = gameObject.GetComponentsInChildren<UIBackgroundResize>();
        for (int i = 0; i < cc.Length; i++)
        {
            if (null == cc[i])
            {
                continue;
            }
            cc[i].HorizontalResize(HorizontalResize);     
        }
         
    }



    private void AdaptScreen()
    {
        mCamera.orthographicSize = mSize * mDefaultSize;

        mCameraRect = mCamera.rect;

        // The viewport is clipped only when the rect both starts away from the edge and does not
        // span the full size on that axis.
        if (mCameraRect.x != 0 && mCameraRect.width != 1)
        {
            AdaptClip_Vertical();
        }

        if (mCameraRect.y != 0 && mCameraRect.height != 1)
        {
            AdaptClip_Horizontal();
        }
    }

    private void  InitAdaptType() 
    {
        // Only Both is resolved, and the smaller ratio wins: at 1920x1080, fH = 640/1080 ≈ 0.593
        // and fW = 960/1920 = 0.5, so fW < fH picks Vertical.
        if (mResizeType != eResizeType.Both)
        {
            return;
        }
        float fH = HEIGHT / Screen.height;
        float fW = WIDTH / Screen.width;
        mResizeType = fW < fH ? eResizeType.Vertical : eResizeType.Horizontal;
    }

    public float AdaptScreenSize
    {
        get
        {
            float fH = HEIGHT / Screen.height;
            float fW = WIDTH / Screen.width;
            if (mResizeType == eResizeType.Vertical)
            {
                return fH;
            }
            else if (mResizeType == eResizeType.Horizontal)
            {
                return fW;
            }
            else
            {
                return fW > fH ? fH : fW;
            }
        }
    }

    public float HorizontalResize
    {
        get
        {
            if (mResizeType == eResizeType.Horizontal)
            {
                float fH = HEIGHT / Screen.height;
                float fW = WIDTH / Screen.width;
                // At 1024x768, fW ≈ 0.938 and fH ≈ 0.833, so backgrounds scale by about 1.125;
                // other types leave them unchanged.
                return fW / fH;
            }
            else
            {
                return 1f;   
            }
        }
    }


    private void AdaptClip_Vertical()
    {
        if (mResizeType == eResizeType.Vertical)//竖屏
        {
            //黑边宽度
            float blackWidth = WIDTH / mSize;
            // WIDTH / mSize is the design width in screen pixels. At 1920x1080 with mSize ≈ 0.593
            // it is about 1620, leaving 150 pixels on each side, so a rect with x 0.1 and width
            // 0.8 becomes x ≈ 0.1625 and width 0.675.
            float offset = (Screen.width - blackWidth) / 2f;
            float xPos = (blackWidth * mCameraRect.x + offset) / Screen.width;
            float w = blackWidth * mCameraRect.width / Screen.width;
            mCamera.rect = new Rect(xPos, mCameraRect.y, w, mCameraRect.height);
        }
    }

    private void AdaptClip_Horizontal()
    {
        if (mResizeType == eResizeType.Horizontal)//横屏
        {
            float blackHeight = HEIGHT / mSize;
            float offset = (Screen.height - blackHeight) / 2f;
            float yPos = (blackHeight * mCameraRect.y + offset) / Screen.height;
            float h = blackHeight * mCameraRect.height / Screen.height;
            // orthographicSize is scaled by the same factor as the rect height, so the visible
            // area keeps the same world units per pixel.
            mCamera.orthographicSize = mCamera.orthographicSize * h / mCameraRect.height;
            mCamera.rect = new Rect(mCameraRect.x, yPos, mCameraRect.width, h);
        }
    }

}
