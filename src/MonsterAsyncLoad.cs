/*
 * Spawns queued monsters one at a time on a randomized timer. Create makes a host object, and
 * Start begins a self-rescheduling tick. While mMonsterList has entries, each tick starts a
 * coroutine that takes one unit from the head entry, resolves its model through monster and
 * appearance metadata, loads it with Resources.LoadAsync and sets up a Monster component. When the
 * queue empties, the battle scene's mGenerating flag is cleared.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MonsterAsyncLoad : MonoBehaviour
{
	/// <summary>
	/// Each entry stands for mMonsterCount monsters at one position, and the head entry is used up
	/// one unit per tick.
	/// </summary>
	public List<GeneratorMonsterData> mMonsterList = new List<GeneratorMonsterData>();
	
	/// <summary>
	/// Counts monsters that received a Monster component through the queued path only.
	/// </summary>
	private int monsterCount = 0;
	
	private const string Name = "MonsterAsyncLoad";
	
	public static MonsterAsyncLoad Create	()
	{
		GameObject mgameObject = new GameObject();
		return GameObjectHelper.MakeComponentOnObject<MonsterAsyncLoad>(mgameObject);
	}
	
    private void Start()
    {
		this.name = Name;
		UpdateCreateMonster();
	}
	
	private void UpdateCreateMonster()
	{
		// The next tick is scheduled before the empty check, so the timer keeps running while the
		// queue is empty. Random.value is in [0,1], so the delay is 0.5 to 2.5 times BornInterval:
		// 1 to 5 seconds when it is 2.
		ScheduleHelper.ScheduleOperation(this, "UpdateCreateMonster", GameConfig.BornInterval * (Random.value * 2 + 0.5f));
		
		if(mMonsterList.Count == 0)
		{
			return;
		}

		StartCoroutine(CreateMonster());
	}
	
	IEnumerator CreateMonster()
	{
		if(mMonsterList.Count != 0)
		{
			GameObject monsterObject = null;

			GeneratorMonsterData waitingCreateMonsterData = mMonsterList[0];
			
			// The unit is taken before the load yields, so a later tick that starts during the
			// load takes the next unit.
			if(mMonsterList[0].mMonsterCount == 1)
			{
				mMonsterList.RemoveAt(0);
			}
			else
			{
				mMonsterList[0].mMonsterCount--;
			}
				
			
			if(monsterObject == null)
			{
				MonsterMetaData MetaData = MonsterMetaDataManager.Instance.GetMetaData(waitingCreateMonsterData.mMonsterID);
				if(MetaData == null)
				{
					Debug.LogError("Fail to Find MonsterMetaData : MetaID : " + waitingCreateMonsterData.mMonsterID);
				}
				
				MonsterAppearance monsterAppearanceData = MonsterAppearanceManager.Instance.GetMetaData(MetaData.mPictureID);
				if(monsterAppearanceData == null)
				{
					Debug.LogError("Fail to Find Model : ModelID : " + MetaData.mPictureID);
				}				
				
				ResourceRequest request = Resources.LoadAsync(monsterAppearanceData.mModel);
				// Waits until the asynchronous load finishes before instantiating.
				yield return request;
				Object asyncObject = request.asset;

				// The loaded asset is held locally, so loads that overlap do not swap each
				// other's result.
				if(null != asyncObject)
				{
					monsterObject = Instantiate(asyncObject) as GameObject;
				}
				else
				{
					Debug.LogError(" MonsterID : " + waitingCreateMonsterData.mMonsterID +" Can not Find  Model Path :  " + monsterAppearanceData.mModel);
				}
				
				if (null == monsterObject)
				{
					Debug.LogError(" Instantiate Error MonsterID : " + waitingCreateMonsterData.mMonsterID +" Can not Find  Model Path :  " + monsterAppearanceData.mModel);
				}
			}

			Monster monster = GameObjectHelper.MakeComponentOnObject<Monster>(monsterObject);
			
			if(null != monster)
			{
				monsterCount++;
				monster.CreateMonster(waitingCreateMonsterData.mMonsterID, waitingCreateMonsterData.mBornPositionX, waitingCreateMonsterData.mBornPositionY);
			}
			
			if (mMonsterList.Count == 0)
			{
				FinishGeneratorMonster();
			}
		}
	}
	
	/// <summary>
	/// Spawns one given entry without touching the queue, monsterCount or mGenerating.
	/// </summary>
	public IEnumerator CreateMonster(GeneratorMonsterData data, float delayTime, ICreatureDelegate callBack)
	{
		GameObject monsterObject = null;
			
		MonsterMetaData MetaData = MonsterMetaDataManager.Instance.GetMetaData(data.mMonsterID);
		if(MetaData == null)
		{
			Debug.LogError("Fail to Find Model : MetaID : " + data.mMonsterID);
		}
		
		MonsterAppearance monsterAppearanceData = MonsterAppearanceManager.Instance.GetMetaData(MetaData.mPictureID);
		if(monsterAppearanceData == null)
		{
			Debug.LogError("Fail to Find Model : ModelID : " + MetaData.mPictureID);
		}				
		
		ResourceRequest request = Resources.LoadAsync(monsterAppearanceData.mModel);
		yield return request;
		Object asyncObject = request.asset;

		if(null != asyncObject)
		{
			monsterObject = Instantiate(asyncObject) as GameObject;
		}
		else
		{
			Debug.LogError(" MonsterID : " + data.mMonsterID +" Can not Find  Model Path :  " + monsterAppearanceData.mModel);
		}

		Monster monster = GameObjectHelper.MakeComponentOnObject<Monster>(monsterObject);
		
		if(null != monster)
		{
			monster.CreateMonster(data.mMonsterID,data.mBornPositionX, data.mBornPositionY);
		}

		if(callBack != null)
		{
			// The callback receives the spawned monster after delayTime seconds, run from a
			// separate coroutine.
			StartCoroutine(WaitForDoSomething(monster, callBack, delayTime));
		}
	}

	IEnumerator WaitForDoSomething(ICreature creature, ICreatureDelegate callBack, float delayTime)
	{
		yield return new WaitForSeconds(delayTime);
		if(callBack != null)
		{
			callBack(creature);
		}
	}

	void FinishGeneratorMonster()
	{
		BattleScene.Instance.mGenerating = false;
	}
	
	/// <summary>
	/// Appends the result of creature.Copy() to the queue tail, and spawning starts from the head.
	/// </summary>
	public void AddMonsterList(GeneratorMonsterData creature)
	{
		Monster monster = null;
		if(null == monster)
		{
			mMonsterList.Add(creature.Copy());
		}
	}
	
	public void AddMonsterList(List<GeneratorMonsterData> creatures)
	{
		for(int i=0;i<creatures.Count;++i)
		{
			AddMonsterList(creatures[i]);
		}
	}
	
	/// <summary>
	/// Empties the queue when the host object is destroyed.
	/// </summary>
	void OnDestroy()
	{
		mMonsterList.Clear();
	}
}
