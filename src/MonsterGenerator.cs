/*
 * Generator marks the battle scene as generating, logs each entry with its wave ID, then clears
 * the flag and returns true; GetBornPosition always returns the origin.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterGenerator
{

	public static bool Generator(int waveID, List<GeneratorMonsterData> datas)
	{ 
		BattleScene.Instance.mGenerating = true;
		
		foreach(GeneratorMonsterData data in datas)
		{
			Generator(waveID,data);
		}
		
		BattleScene.Instance.mGenerating = false;
		return true;
	}
	
	public static bool Generator(int waveID, GeneratorMonsterData data)
	{
		Debug.Log(waveID+" MonsterGenerator : "+data.mMonsterID+" , "+data.mMonsterCount);
		return true;
	}
	
	public static Vector3 GetBornPosition(float position)
	{
		return new Vector3(0,0,0);
	}
}
