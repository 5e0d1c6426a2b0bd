/*
 * Static queries that pick monster targets for skills from CreatureManager's creature map. Most
 * queries keep only creatures in the monster-with-AI camp and drop those in the HitFall or Pull
 * state. Each then adds its own test: a circle around a point, the battle scene's horizontal
 * bounds, the nearest x position, or a given monster ID. The raycast pick skips only creatures in
 * Pull. Results are new lists or a single creature, and no query changes the creatures.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家技能管理类（使用静态方法）
/// </summary>
public class PlayerSkillManager : MonoBehaviour
{

    public PlayerSkillManager()
    {
    }

    /// <summary>
    /// 按圆形范围获取怪
    /// </summary>
    /// <param name="vec"></param>
    /// <param name="radius"></param>
    /// <returns></returns>
    public static List<ICreature> GetMonstersByRange(Vector3 vec , float radius , bool includeBoss = true)
    {
        List<ICreature> monsterList = new List<ICreature>();
        // A zero radius returns null rather than an empty list, so callers must handle both; a
        // negative radius passes this check but then matches nothing.
        if (radius == 0)
        {
            return null;
        }
        foreach (KeyValuePair<int, ICreature> key in CreatureManager.Instance.CreatureMap)
        {
            if (null == key.Value)
            {
                continue;
            }
            if (key.Value.Camp != CampManager.CAMP_MONSTER_WITH_AI)
            {
                continue;
            }
            if (!key.Value.CanBeAttack())
            {
                continue;
            }
            if ( key.Value.CreatureState == IAnimation.eCreatureState.HitFall ||
                key.Value.CreatureState == IAnimation.eCreatureState.Pull)
            {
                continue;
            }
            // Bosses are dropped only when includeBoss is false; by default they are kept.
            if ( !includeBoss && key.Value.mCreatureMetaData.mMonsterType == MonsterMetaData.eMonsterType.Boss)
            {
                continue;
            }
            // Distance is measured in the x-y plane only: vec's z is zeroed and the monster's
            // local x and y are used. Example: vec (0,0,5), radius 2 and a monster at local
            // (1,1,3) give a distance of about 1.41, so that monster is included.
            vec.z = 0;
            Vector3 monsterPosition = new Vector3(key.Value.transform.localPosition.x, key.Value.transform.localPosition.y, 0);
            float distance = Vector3.Distance(monsterPosition, vec);
            if (distance <= radius)
            {
                monsterList.Add(key.Value);
            }
        }
        return monsterList;
    }
    /// <summary>
    /// 获取在屏幕范围内的所有怪
    /// </summary>
    /// <returns></returns>
    public static List<ICreature> GetMonstersInScreen()
    {
        List<ICreature> monsterList = new List<ICreature>();
        foreach (KeyValuePair<int, ICreature> key in CreatureManager.Instance.CreatureMap)
        {
            if (null == key.Value)
            {
                continue;
            }
            if (key.Value.Camp != CampManager.CAMP_MONSTER_WITH_AI)
            {
                continue;
            }
            if (!key.Value.CanBeAttack())
            {
                continue;
            }
            if (key.Value.CreatureState == IAnimation.eCreatureState.HitFall ||
                key.Value.CreatureState == IAnimation.eCreatureState.Pull)
            {
                continue;
            }
            // A monster exactly on either bound is excluded, because both comparisons include
            // equality; world x is compared against the battle scene's corner objects.
            if (key.Value.transform.position.x <= BattleScene.Instance.mButtomLeft.transform.position.x
                || key.Value.transform.position.x >= BattleScene.Instance.mTopRight.transform.position.x)
                continue;
            // Unlike GetMonstersByRange, this query always leaves bosses out.
            if (key.Value.mCreatureMetaData.mMonsterType == MonsterMetaData.eMonsterType.Boss)
                continue;
            monsterList.Add(key.Value);
        }
        return monsterList;
    }

    /// <summary>
    /// 获取最近的怪物
    /// </summary>
    /// <param name="vec"></param>
    /// <returns></returns>
    public static ICreature GetNearestMonster(Vector3 vec)
    {
        ICreature monster = null;
        foreach (KeyValuePair<int, ICreature> key in CreatureManager.Instance.CreatureMap)
        {
            bool flag = false;
            if (null == key.Value)
            {
                continue;
            }
            if (key.Value.Camp != CampManager.CAMP_MONSTER_WITH_AI)
            {
                continue;
            }
            if (key.Value.Dead)
            {
                continue;
            }
            if ( key.Value.CreatureState == IAnimation.eCreatureState.HitFall || 
                key.Value.CreatureState == IAnimation.eCreatureState.Pull )
            {
                continue;
            }
            // A creature carrying buff 130001 in its battle buff list is never picked as the
            // nearest.
            for (int i = 0; i < key.Value.BattleBuffList.Count; i++ )
            {
                if (key.Value.BattleBuffList[i] == 130001)
                {
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                continue;
            }
            // Only x counts here: vec and each monster are projected to (x,0,0).
            vec.y = 0;
            vec.z = 0;
            float distance = 0;
            if (null == monster)
            {
                // With no candidate yet, the stored distance is 1000, but the null check below
                // accepts the first creature whatever its distance.
                distance = 1000;
            }
            else
            {
                Vector3 monsterPosition = monster.transform.localPosition;
                distance = Vector3.Distance(new Vector3(monsterPosition.x, 0, 0), vec);
            }
            float currentDistance = Vector3.Distance(new Vector3(key.Value.transform.localPosition.x, 0 , 0), vec);
            // Because the test is >=, a later creature at the same distance replaces the earlier
            // one. Example: vec x 0 and monsters at x 3, -2 and 2 select 3, then -2, then 2.
            if (distance >= currentDistance || null == monster)
            {
                if (key.Value.Camp != CampManager.CAMP_LOCALPLAYER)
                {
                    monster = key.Value;
                }
            }
        }
        return monster;
    }

    /// <summary>
    /// 获取怪物ID
    /// </summary>
    /// <param name="monsterID"></param>
    /// <returns></returns>
    public static List<ICreature> GetMonstersByID(int monsterID)
    {
        List<ICreature> creatureList = new List<ICreature>();

        List<ICreature> monsterList = CreatureManager.Instance.FindCreaturesByMetaID(monsterID);

        for (int i = 0; i < monsterList.Count; i++)
        {
            if (null == monsterList[i])
            {
                continue;
            }
            if (monsterList[i].Camp != CampManager.CAMP_MONSTER_WITH_AI)
            {
                continue;
            }
            // This query tests Dead rather than CanBeAttack, so other reasons for CanBeAttack to
            // refuse do not filter here.
            if (monsterList[i].Dead)
            {
                continue;
            }
            if (monsterList[i].CreatureState == IAnimation.eCreatureState.HitFall ||
                monsterList[i].CreatureState == IAnimation.eCreatureState.Pull)
            {
                continue;
            }
            // The bounds come from BattleSceneNodeManager's border transforms; unlike
            // GetMonstersInScreen, a monster exactly on a border is kept.
            if (monsterList[i].transform.position.x < BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x ||
                monsterList[i].transform.position.x > BattleSceneNodeManager.Instance.mRightTopBorder.position.x)
            {
                continue;
            }
            creatureList.Add(monsterList[i]);
        }

        return creatureList;
    }

    /// <summary>
    /// 按下怪物
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    public static ICreature GetPressedMonster(Vector3 pos)
    {
        Camera camera = Camera.main;
        Ray mRay = camera.ScreenPointToRay(pos);

        ICreature result = null;
        // Every hit within 1000 units along the screen ray is checked, not only the nearest hit,
        // and creatures of any camp are accepted.
        RaycastHit[] hitInfo = Physics.RaycastAll(mRay, 1000f);
        for (int i = 0; i < hitInfo.Length; i++)
        {
            ICreature mine = hitInfo[i].collider.transform.GetComponent<ICreature>();
            if (null == mine)
            {
                continue;
            }
            if (mine.CreatureState == IAnimation.eCreatureState.Pull)
            {
                continue;
            }
            if (null != result)
            {
                Vector3 resultPosition = result.mTransform.localPosition;
                // Keeps the hit creature with the lowest local y, and on equal y the later hit
                // wins. Example: hits at y 3, 1 and 2 return the one at y 1.
                if (resultPosition.y < mine.mTransform.localPosition.y)
                {
                    continue;
                }
            }
            result = mine;
        }
        return result;
    }


}
