using UnityEngine;

/// <summary>
/// Debug component that swaps the AI of one assigned Monster on key presses. Each of F2 to F8
/// fetches a behaviour definition from MonsterAIMetaDataManager by a monster id and a number equal
/// to the key, then passes it to ChangeAIBehaviour. F5 uses monster id 119001 and the others use
/// 10001. F1 is caught but does nothing. If no definition is found, the error is logged and the
/// current behaviour stays in place.
/// </summary>
public class Unit_TestMonsterAI : MonoBehaviour {

    public	Monster		mMonster;

	void Start () {
	
	}
	
	void Update () {
        // The else-if chain handles at most one key per frame. If F2 and F3 both go down in the
        // same frame, only F2 is applied.
        if (Input.GetKeyDown(KeyCode.F1))
        {
        }
        else if (Input.GetKeyDown(KeyCode.F2))
        {
            MonsterAIMetaData metaData = MonsterAIMetaDataManager.Instance.GetMetaData(10001, 2);
            
            // Returning here skips ChangeAIBehaviour, so a failed lookup never hands null to the
            // monster.
            if (metaData == null)
            {
                Debug.LogError("Fail to Load Monster ++++++++++ 10001 2" );
                return;
            }

            // mMonster is used without a null check, so it must be assigned before any key is
            // pressed.
            mMonster.ChangeAIBehaviour(metaData);

            Debug.Log( "_+_+_+_+_+_+_++_++" );
        }
        else if (Input.GetKeyDown(KeyCode.F3))
        {
            MonsterAIMetaData metaData = MonsterAIMetaDataManager.Instance.GetMetaData(10001, 3);

            if (metaData == null)
            {
                Debug.LogError("Fail to Load Monster ++++++++++ 10001 3");
                return;
            }

            mMonster.ChangeAIBehaviour(metaData);
        }
        else if (Input.GetKeyDown(KeyCode.F4))
        {
            MonsterAIMetaData metaData = MonsterAIMetaDataManager.Instance.GetMetaData(10001, 4);

            if (metaData == null)
            {
                Debug.LogError("Fail to Load Monster ++++++++++ 10001 4");
                return;
            }

            mMonster.ChangeAIBehaviour(metaData);
        }
        else if (Input.GetKeyDown(KeyCode.F5))
        {
            MonsterAIMetaData metaData = MonsterAIMetaDataManager.Instance.GetMetaData(119001, 5);

            if (metaData == null)
            {
                Debug.LogError("Fail to Load Monster ++++++++++ 119001 5");
                return;
            }

            mMonster.ChangeAIBehaviour(metaData);
        }
        else if (Input.GetKeyDown(KeyCode.F6))
        {
            MonsterAIMetaData metaData = MonsterAIMetaDataManager.Instance.GetMetaData(10001, 6);

            if (metaData == null)
            {
                Debug.LogError("Fail to Load Monster ++++++++++ 10001 6");
                return;
            }

            mMonster.ChangeAIBehaviour(metaData);
        }
        else if (Input.GetKeyDown(KeyCode.F7))
        {
            MonsterAIMetaData metaData = MonsterAIMetaDataManager.Instance.GetMetaData(10001, 7);

            if (metaData == null)
            {
                Debug.LogError("Fail to Load Monster ++++++++++ 10001 7");
                return;
            }

            mMonster.ChangeAIBehaviour(metaData);
        }
        else if (Input.GetKeyDown(KeyCode.F8))
        {
            MonsterAIMetaData metaData = MonsterAIMetaDataManager.Instance.GetMetaData(10001, 8);

            if (metaData == null)
            {
                Debug.LogError("Fail to Load Monster ++++++++++ 10001 8");
                return;
            }

            mMonster.ChangeAIBehaviour(metaData);
        }
	}
}
