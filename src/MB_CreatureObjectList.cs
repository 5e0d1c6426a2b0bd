using UnityEngine;

/// <summary>
/// One creature popped from its kind's pool (MB_CreatureManager.PopCreature): the object and the
/// Monster on it, to be set up with Monster.CreateMonster.
/// </summary>
public class MB_CreatureObjectList
{
    public int mMetaID;
    public GameObject mObject;
    public Monster mMonster;

    public MB_CreatureObjectList(int metaID, GameObject obj)
    {
        mMetaID = metaID;
        mObject = obj;
        mMonster = obj.GetComponent<Monster>();
    }
}
