/*
 * Drag-and-drop handler for role head icons, working with a UIChariotEquipPanel found on mPanel.
 * Starting a drag selects the icon's parent in that panel. Dropping it on a role slot writes the
 * role into the player's soldier slots and refreshes the panel's role data. Ending a drag
 * re-enables the collider and tells the panel the move ended.
 */
using UnityEngine;

public class UIRoleHeadDragItem : UIDragDropItem
{
    public UIBasePanel mPanel;
    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();
        UIChariotEquipPanel mPanelTmp = mPanel.GetComponent<UIChariotEquipPanel>();
        if (null != mPanelTmp)
        {
            mPanelTmp.OnItemClick(mParent.gameObject);
        }

    }

    protected override void OnDragDropRelease(GameObject surface)
    {
        UIRoleHeadItemEx item = mParent.GetComponent<UIRoleHeadItemEx>();
        // The implicit bool check on surface also treats a destroyed Unity object as missing.
        UIDragDropContainer container = !surface ? null : NGUITools.FindInParents<UIDragDropContainer>(surface);
        //纠正：拖动过程中，当没有容器的情况，包括滑动scrollview的情况，会错误的创建clone
        if (null == surface)
        {
            if (cloneOnDrag)
                NGUITools.Destroy(gameObject);
            else
                OnDragDropEnd();

            return;
        }

        if (null != container)
        {
            UILevelRoleItemEx cell = (container.reparentTarget != null ? container.reparentTarget : container.transform).GetComponent<UILevelRoleItemEx>();
            if (null != cell)
            {
                int[] slots = PlayerDataManager.Instance.mPlayerData.mSoldierSlots;
                // A slot holding -1 takes no role. Otherwise any slot already holding this role is
                // cleared to 0 first, so the role does not stay in its old slot.
                if (slots[cell.mIndex] != -1)
                {
                    for (int i = 0; i < slots.Length; i++)
                    {
                        if (slots[i] == item.mRoleID)
                        {
                            slots[i] = 0;
                        }
                    }
                    PlayerDataManager.Instance.mPlayerData.SetSoldierSlot(cell.mIndex, item.mRoleID, true);
                    mPanel.InitPlayerRoleData();
                }
            }

            if (cloneOnDrag)
                NGUITools.Destroy(gameObject);
        }
        else
        {
            if (cloneOnDrag)
                NGUITools.Destroy(gameObject);	// Don't keep the clone around if there is no target to handle it
        }
        OnDragDropEnd();
    }
    protected override void OnDrag(Vector2 delta)
    {
        if (!interactable) return;
        if (!mDragging || !enabled || mTouch != UICamera.currentTouch) return;

        // Movement is scaled by NGUI's pixel size adjustment and by the UI camera's orthographic
        // size.
        OnDragDropMove(delta * mRoot.pixelSizeAdjustment * GlobalUIManager.Instance.GetUICamera().GetComponent<Camera>().orthographicSize);
    }

    protected override void OnDragDropEnd()
    {
        base.OnDragDropEnd();
        mTrans.GetComponent<BoxCollider>().enabled = true;
        UIChariotEquipPanel mPanelTmp = mPanel.GetComponent<UIChariotEquipPanel>();
        if (null != mPanelTmp)
        {
            mPanelTmp.OnMoveEnd();
        }
    }

    public void OnClickEvent()
    {
        UIChariotEquipPanel mPanelTmp = mPanel.GetComponent<UIChariotEquipPanel>();
        if (null != mPanelTmp && null != mTrans)
        {
            mPanelTmp.OnItemClick(mTrans.parent.gameObject);
        }
    }
}
