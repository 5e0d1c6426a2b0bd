/*
 * Role head icon that records its list index and role ID after the base Init, and sets its drag
 * handler's enabled flag to the inverse of canDrag.
 */
using UnityEngine;

public class UIRoleHeadItemEx : UIRoleHeadItem
{
    [HideInInspector]
    public int mRoleID = -1;
    [HideInInspector]
    public int mIndex = -1;
    public void Init(int index, MarineMetaData data, bool canDrag)
    {
        Init(data);
        mRoleID = data.mID;
        mIndex = index;
        mIcon.GetComponent<UIRoleHeadDragItem>().enabled = !canDrag;
    }
}
