/*
 * Stores a count on a spawned box and forwards clicks to the box controller only while the game
 * has started and is not paused.
 */
using UnityEngine;

public class BoxItem : MonoBehaviour
{
	public int mVirusNum;

	public void Init(int num)
	{
		mVirusNum = num;
	}

	private void OnClick()
	{
		if (BattleScene.IsGameStart && !BattleScene.IsPause)
		{
			BattleScene.Instance.BattleSceneBox.OnBoxClick(this);
		}
	}
}
