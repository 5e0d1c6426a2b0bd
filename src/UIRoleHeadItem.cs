/*
 * Shows a character head icon, greyed with the lock shown when the data is locked, and swaps the
 * backing sprite to mark selection.
 */
using UnityEngine;

public class UIRoleHeadItem : UIBaseItem
{
    public UISprite mBack;
    public UISprite mLock;
    public MarineMetaData mData;

    public UIRoleHeadItem()
    {
    }
    public void Init(MarineMetaData data)
    {
        mData = data;
        mIcon.spriteName = data.mHeadIcon;
        if (data.mIsLock)
        {
            mIcon.color = Color.grey;
            mLock.gameObject.SetActive(true);
        }
        else
        {
            mIcon.color = Color.white;
            mLock.gameObject.SetActive(false);
        }
    }

    public void OnChecked(bool isCheck)
    {
        if (isCheck)
        {
            mBack.spriteName = "UI_TY_JSditu_0";
            // The button's normal sprite is changed too, so the button keeps this sprite when it
            // returns to its normal state.
            mBack.GetComponent<UIButton>().normalSprite = "UI_TY_JSditu_0";
        }
        else
        {
            mBack.spriteName = "UI_TY_JSditu_1";
            mBack.GetComponent<UIButton>().normalSprite = "UI_TY_JSditu_1";
        }
    }
}
