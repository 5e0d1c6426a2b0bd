/*
 * Init stretches the panel's x scale to the sprite's x scale times size, keeping the sprite's y
 * and z; UpdateBlood sets the fill fraction directly.
 */
using UnityEngine;

public class UIBloodPanel : MonoBehaviour
{
    public UISprite mSprite;
    public void Init(float size)
    {
        transform.localScale = new Vector3(mSprite.transform.localScale.x * size
            , mSprite.transform.localScale.y, mSprite.transform.localScale.z);
    }

    public void UpdateBlood(float f)
    {
        mSprite.fillAmount = f;
    }
}
