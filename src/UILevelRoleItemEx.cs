/*
 * Role slot that also records its slot index and role ID, both -1 until InitRole runs.
 */
using UnityEngine;

public class UILevelRoleItemEx : UILevelRoleItem
{
    [HideInInspector]
    public int mRoleID = -1;
    [HideInInspector]
    public int mIndex = -1;
    public void InitRole(int index, int roleID)
    {
        Init(index, roleID);
        mIndex = index;
        mRoleID = roleID;
    }

}
