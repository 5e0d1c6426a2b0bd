/*
 * Spawns a fixed number of clickable box prefabs around the player and reacts to a click on any of
 * them. Init sets the count, prefab path and horizontal spread before building. OnBoxClick shows a
 * small viral effect at the clicked box's screen position and destroys every box in the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleScene_BoxControl : MonoBehaviour
{
	private int mBoxNum;

	private string mPath;

	private int mRange;

	private List<GameObject> mBoxList;

	public void Init()
	{
		mBoxNum = 4;
		mPath = "Scenes/Box";
		mRange = 6;
		CreateBox();
	}

	public void OnBoxClick(BoxItem item)
	{
		BattleScene.Instance.UIBattleScene.CreateViralEffect(BattleScene.Instance.mMainCamera.WorldToScreenPoint(item.transform.position), eViralType.Small, item.mVirusNum);
		for (int i = 0; i < mBoxList.Count; i++)
		{
			Object.Destroy(mBoxList[i]);
		}
	}

	private void CreateBox()
	{
		mBoxList = new List<GameObject>();
		for (int i = 0; i < mBoxNum; i++)
		{
			GameObject gameObject = GameObjectHelper.InstantiatePrefab(mPath);
			gameObject.AddComponent<BoxItem>().Init(1);
			GameObjectHelper.AddChild(Player.GetPlayer.transform, gameObject.transform, true, true);
			// Random.Range with ints excludes the upper bound, so with a range of 6 the offsets
			// run from -6 to 5.
			int num = Random.Range(-mRange, mRange);
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + (float)num, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
			mBoxList.Add(gameObject);
		}
	}
}
