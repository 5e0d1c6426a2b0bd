using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The pool of one monster kind, filled while the loading scene runs (CreatureManager.PropareCreature).
/// Each creature is the kind's model, or a plain object where the model can't be loaded, carrying
/// a Monster; it waits inactive at CreatureModelPool.PosRestSpace until it is popped.
/// </summary>
public class MB_CreatureManager : MonoBehaviour
{
    private int mMetaID;

    private List<GameObject> mFreeList = new List<GameObject>();

    private List<GameObject> mUsedList = new List<GameObject>();

    /// <summary>
    /// Makes count creatures of the kind, one a frame, and calls onEachCreated once for each. The
    /// first comes a frame later, after the model has loaded, so the caller's own loop has ended.
    /// </summary>
    public void Init(int metaID, int count, VoidDelegate onEachCreated)
    {
        mMetaID = metaID;
        name = "MB_CreatureManager_" + metaID;
        StartCoroutine(CreateCreatures(count, onEachCreated));
    }

    private IEnumerator CreateCreatures(int count, VoidDelegate onEachCreated)
    {
        ResourceRequest request = Resources.LoadAsync(GetModelPath());
        yield return request;

        for (int i = 0; i < count; ++i)
        {
            GameObject go = null;
            if (null != request.asset)
            {
                go = Instantiate(request.asset) as GameObject;
            }
            if (null == go)
            {
                go = new GameObject();
            }
            // Made inactive before the Monster is added, so it wakes only when it is popped.
            go.SetActive(false);
            GameObjectHelper.MakeComponentOnObject<Monster>(go);
            go.transform.parent = transform;
            go.transform.position = CreatureModelPool.PosRestSpace;
            mFreeList.Add(go);

            if (null != onEachCreated)
            {
                onEachCreated();
            }
            yield return null;
        }
    }

    private string GetModelPath()
    {
        MonsterMetaData metaData = MonsterMetaDataManager.Instance.GetMetaData(mMetaID);
        if (null == metaData)
        {
            Debug.LogError("Fail to Find MonsterMetaData : MetaID : " + mMetaID);
            return null;
        }
        MonsterAppearance appearance = MonsterAppearanceManager.Instance.GetMetaData(metaData.mPictureID);
        if (null == appearance)
        {
            Debug.LogError("Fail to Find Model : ModelID : " + metaData.mPictureID);
            return null;
        }
        return appearance.mModel;
    }

    /// <summary>
    /// Takes a waiting creature and wakes it; null when none is left. The caller sets it up with
    /// Monster.CreateMonster in the same frame, before its Start runs.
    /// </summary>
    public MB_CreatureObjectList PopCreature()
    {
        if (mFreeList.Count == 0)
        {
            return null;
        }
        GameObject go = mFreeList[0];
        mFreeList.RemoveAt(0);
        mUsedList.Add(go);
        go.SetActive(true);
        return new MB_CreatureObjectList(mMetaID, go);
    }

    /// <summary>
    /// Takes a popped creature out of the pool and destroys it.
    /// </summary>
    public void RemoveCreature(GameObject obj)
    {
        if (!mUsedList.Remove(obj))
        {
            return;
        }
        Destroy(obj);
    }

    /// <summary>
    /// Stops the filling and destroys the pool with the creatures still waiting in it.
    /// </summary>
    public void Remove()
    {
        StopAllCoroutines();
        mFreeList.Clear();
        mUsedList.Clear();
        Destroy(gameObject);
    }
}
