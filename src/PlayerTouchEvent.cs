/*
 * Polls input each unpaused frame and starts a drag when a touch or mouse press lands on a
 * draggable monster, creating one PlayerFingerObject per finger. mFingers lists finger IDs already
 * dragging, so a touch finger in a drag is skipped. PlayerFingerObject removes its ID through
 * RemoveFingerID when the drag ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerTouchEvent
{
    private List<int> mFingers = new List<int>();
    public void UpdateTouch()
    {
        if (BattleScene.IsPause)
        {
            return;
        }
        if (PlatformHelper.IsPhone)
        {
            UpdateWithTouch();
        }
        else
        {
            UpdateWithMouse();
        }
    }

    public void UpdateWithTouch()
    {
        for (int i = 0; i < Input.touches.Length; ++i)
        {
            if (mFingers.Contains(Input.touches[i].fingerId))
            {
                continue;
            }
            // Moved is accepted too, so a finger sliding onto a monster grabs it.
            if (Input.touches[i].phase == TouchPhase.Began || Input.touches[i].phase == TouchPhase.Moved)
            {
                var monster = GetPressedMonster(Input.touches[i].position);
                if (null == monster)
                {
                    continue;
                }
                // Passes fingerId, which stays the same while the finger is down; PlayerFingerObject
                // finds its touch by it, and mFingers stores it.
                OnTouchBegan(Input.touches[i].fingerId, monster);
            }
        }

    }

    public void UpdateWithMouse()
    {
        if (!Input.GetMouseButtonDown(0))
        {
            return;
        }
        ICreature monster = GetPressedMonster(Input.mousePosition);
        if (null == monster)
        {
            return;
        }
        // The mouse uses finger ID 0.
        OnTouchBegan(0, monster);
    }

    public ICreature GetPressedMonster(Vector3 pos)
    {
        Camera main = Camera.main;
        Ray ray = main.ScreenPointToRay(pos);

        ICreature selectedMonster = null;
        // All hits within 1000 units are checked; among draggable ones not in Pull state, the one
        // with the lowest local y wins, with ties going to the later hit.
        RaycastHit[] hits = Physics.RaycastAll(ray, 1000);
        for (int i = 0; i < hits.Length; ++i)
        {
            ICreature targetMonster = hits[i].transform.GetComponent<ICreature>();
            if (null == targetMonster)
            {
                continue;
            }
            if (targetMonster.CreatureState == IAnimation.eCreatureState.Pull)
            {
                continue;
            }
            if (selectedMonster != null && selectedMonster.mTransform.localPosition.y < targetMonster.mTransform.localPosition.y)
            {
                continue;
            }
            if (!targetMonster.CanDrag())
            {
                continue;
            }
            selectedMonster = targetMonster;
        }
        return selectedMonster;
    }

    void OnTouchBegan(int fingerID, ICreature creature)
    {
        GameObject obj = new GameObject("PlayerFinger_" + fingerID);
        if (null == obj)
        {
            return;
        }

        PlayerFingerObject fingerObj =
            GameObjectHelper.MakeComponentOnObject<PlayerFingerObject>(obj);
        if (null == fingerObj)
        {
            return;
        }

        // The finger is recorded before the grab call, because a refused drag calls RemoveFingerID
        // during OnFingerTouchMonster.
        mFingers.Add(fingerID);
        fingerObj.OnFingerTouchMonster(fingerID, creature);
    }

    public void RemoveFingerID(int id)
    {
        if (mFingers.Contains(id))
        {
            mFingers.Remove(id);
        }
    }
}
