/*
 * Decides hostility between camp ids with a fixed table: the local player and AI monsters are
 * enemies of each other, and any other id has no enemies.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampManager : MonoBehaviour
{
	public const int CAMP_NONE = 0;

	public const int CAMP_LOCALPLAYER = 1;

	public const int CAMP_MONSTER_WITH_AI = 2;

	public static bool IsCampOpposite(int src, int target)
	{
		List<int> enemyCamp = GetEnemyCamp(src);
		if (enemyCamp.Contains(target))
		{
			return true;
		}
		return false;
	}

	public static List<int> GetEnemyCamp(int campType)
	{
		// A new list is built on each call, so callers get their own copy.
		List<int> list = new List<int>();
		switch (campType)
		{
		case CAMP_LOCALPLAYER:
			list.Add(CAMP_MONSTER_WITH_AI);
			break;
		case CAMP_MONSTER_WITH_AI:
			list.Add(CAMP_LOCALPLAYER);
			break;
		}
		return list;
	}
}
