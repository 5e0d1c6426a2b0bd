/*
 * Names its object after a buff id, looks up that buff in the config table, and attaches the
 * buff's animation prefab as a child. It returns early on a null creature, a missing config entry
 * or an empty animation path. The creature reference is cleared when the object is destroyed.
 */
using UnityEngine;

public class BuffManager : MonoBehaviour
{
	private ICreature mCreature;

	public void AddBuffObject(ICreature creature, int buffID)
		{
			if (null == creature)
			{
				return;
			}

			mCreature = creature;

			transform.name = "BUFF_" + buffID;

			BuffConfigMetaData metaData = BuffConfigDataManager.Instance.GetMetaData(buffID);
			
            if (metaData == null)																															
            {
                Debug.LogError("Fail to Find SkillAppearance MetaData " + buffID, null);

                return;
			}

			if (string.IsNullOrEmpty(metaData.mBuffAnimation))
			{
				return;
			}

			GameObject gameObject = GameObjectHelper.InstantiatePrefab(metaData.mBuffAnimation);
			
            if (null != gameObject)
			{
				GameObjectHelper.AddChild(transform, gameObject.transform, true, true);
			}
		}
	
	private void OnDestroy()
	{
		mCreature = null;
	}
}
