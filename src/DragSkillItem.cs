/*
 * Lets the player drag a skill icon on an NGUI skill panel and turns each drop into a change of
 * the player's skill slots. Starting a drag selects the icon's parent on the panel. Releasing
 * reads the BaseSkillItem on that parent and either fills the MySkill slot it lands on or clears
 * the configured slot it came from. Most release paths finish in OnDragDropEnd, which lets the
 * upgrade panel react.
 */
using UnityEngine;

public class DragSkillItem : UIDragDropItem
{
    /// <summary>
    /// Start and end both dereference this panel without a null check, so it must be assigned.
    /// </summary>
    public UIBasePanel mPanel = null;

    override protected void OnDragDropStart()
    {
        base.OnDragDropStart();

        // Acts as a click on the dragged item's parent when the panel is an upgrade panel; on
        // other panels the drag just starts.
        UISkillUpgradePanel skill = mPanel.GetComponent<UISkillUpgradePanel>();

        if (null != skill)
        {
            skill.OnItemClick(mParent.gameObject);
        }
    }

    override protected void OnDragDropRelease(GameObject surface)
    {
        // The skill data sits on the parent object, not on the dragged icon itself.
        BaseSkillItem item = mParent.GetComponent<BaseSkillItem>();
        UIDragDropContainer container = !surface ? null : NGUITools.FindInParents<UIDragDropContainer>(surface);

        // A drop on empty space removes the clone and returns early; a non-cloned item still
        // ends its drag here so the collider is switched back on.
        if (null == surface)
        {
            if (cloneOnDrag)
            {
                NGUITools.Destroy(gameObject);
            }
            else
            {
                OnDragDropEnd();
            }

            return;
        }
        
        if (null != container)
        {
            // The slot that was hit is read from the container's reparent target if one is set,
            // otherwise from the container.
            BaseSkillItem container_item = (container.reparentTarget != null ? container.reparentTarget : container.transform).GetComponent<BaseSkillItem>();
            
            // Dropping onto a configured slot writes the dragged skill into that slot; e.g. skill
            // 12 dropped on slot 2 calls SetSkillSlot(2, 12), then the panel redraws.
            if (null != container_item && container_item.mSkillType == eEquipSkillType.MySkill)
            {
                PlayerDataManager.Instance.mPlayerData.SetSkillSlot(container_item.mIndex, item.mSkillID);
                mPanel.InitPlayerSkill();
            }

            //拖出 左侧 已配置的技能
            else if (item.mSkillType == eEquipSkillType.MySkill)
            {
                // Writing 0 empties the source slot before the skill is handed to LockCurSkill and
                // the panel redraws.
                PlayerDataManager.Instance.mPlayerData.SetSkillSlot(item.mIndex, 0);
                UISkillUpgradePanel.Instance.LockCurSkill(item.mSkillID);
                mPanel.InitPlayerSkill();
            }

            if (cloneOnDrag)
            {
                NGUITools.Destroy(gameObject);
            }
        }
        else
        {
            // A drop on a surface that is not a container removes a configured skill in the same
            // way; other items change no data.
            if (item.mSkillType == eEquipSkillType.MySkill)
            {
                PlayerDataManager.Instance.mPlayerData.SetSkillSlot(item.mIndex, 0);
                UISkillUpgradePanel.Instance.LockCurSkill(item.mSkillID);
                mPanel.InitPlayerSkill();
            }

            if (cloneOnDrag)
            {
                NGUITools.Destroy(gameObject);
            }
        }

        OnDragDropEnd();

    }

    override protected void OnDrag(Vector2 delta)
    {
        if (!interactable)
        {
            return;
        }

        if (!mDragging || !enabled || mTouch != UICamera.currentTouch)
        {
            return;
        }

        // The delta is scaled by the root's pixel size adjustment and the UI camera's orthographic
        // size before the item moves.
        OnDragDropMove(delta * mRoot.pixelSizeAdjustment * GlobalUIManager.Instance.GetUICamera().orthographicSize);

    }



    override protected void OnDragDropEnd()
    {
        base.OnDragDropEnd();

        mTrans.GetComponent<BoxCollider>().enabled = true;

        // Only upgrade panels receive OnMoveEnd; other panel types are skipped.
        UISkillUpgradePanel skill = mPanel.GetComponent<UISkillUpgradePanel>();

        if (null != skill)
        {
            skill.OnMoveEnd();
        }
    }
}
