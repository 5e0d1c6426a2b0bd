/*
 * Estimates how many of each monster the pending scene needs at the same time, so the loading
 * screen can create that many in advance. It walks the scene's generators in order and sums counts
 * per monster within a wave. For each monster it keeps the largest wave total seen.
 */
using System.Collections.Generic;
using UnityEngine;

public class PrepareLoadingData
{
    public static Dictionary<int, int> CalcMonsterDataInScene(int sceneID)
    {
        Dictionary<int, int> monsters = new Dictionary<int, int>();
        // The scene comes from AppContext.PendingOpenSceneID. A missing scene logs an error and
        // returns null rather than an empty map.
        var metadata = SceneMetaDataManager.Instance.GetMetaData(AppContext.PendingOpenSceneID);
        if (metadata == null)
        {
            Debug.LogError("Fail to Get Scene MetaData : " + AppContext.PendingOpenSceneID);
            return null;
        }
        Dictionary<int, int> currentWaveMonster = new Dictionary<int, int>();

        for (int index = 0; index < metadata.mGeneratorIDList.Count; ++index)
        {
            var creMeta = GeneratorMetaDataManager.Instance.GetMetaData(metadata.mGeneratorIDList[index]);
            if (creMeta != null)
            {
                int total = 0;

                // A KillAll generator starts a new wave, so counts from earlier generators stop
                // adding up. For example, A (5 of monster 7), B (3 of 7) and then KillAll C (4 of
                // 7) give wave totals of 5, 8 and 4, and the result for monster 7 stays 8.
                if (creMeta.mConditionType == GeneratorMetaData.eConditionType.KillAll)
                {
                   currentWaveMonster.Clear();
                }

                // Only the first entry of mMonsterData is counted, and that list must hold at
                // least one entry.
                if (currentWaveMonster.ContainsKey(creMeta.mMonsterData[0].mMonsterID))
                {
                    total = currentWaveMonster[creMeta.mMonsterData[0].mMonsterID] + creMeta.mMaxCount;
                    currentWaveMonster[creMeta.mMonsterData[0].mMonsterID] = total;
                }
                else
                {
                    total = creMeta.mMaxCount;
                    currentWaveMonster.Add(creMeta.mMonsterData[0].mMonsterID, creMeta.mMaxCount);
                }

                if (monsters.ContainsKey(creMeta.mMonsterData[0].mMonsterID))
                {
                    if (monsters[creMeta.mMonsterData[0].mMonsterID] < total)
                    {
                        monsters[creMeta.mMonsterData[0].mMonsterID] = total;
                    }
                }
                else
                {
                    monsters.Add(creMeta.mMonsterData[0].mMonsterID, creMeta.mMaxCount);
                }
            }
        }

        foreach (var item in monsters)
        {
            Debug.Log(item.Key+"====" +item.Value);
        }
        return monsters;    
    }   
}
