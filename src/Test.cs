/*
 * Debug harness: key A shows increasing hurt numbers on the battle UI, key B replays tween t from
 * its start, and OnClick logs the object's name.
 */
using UnityEngine;
using System.Collections;

public class Test : MonoBehaviour {

    int mIndex = 0;
    public TweenAlpha t;

    public bool mFlag = true;
    
	// Use this for initialization
	void Start ()
	{
        StartCoroutine( Wait());
        // The coroutine runs only to its first yield inside StartCoroutine, so mFlag is already
        // false when Wait logs it two seconds later.
        mFlag = false;
	}

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2);
        Debug.Log(mFlag);
    }
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            ++mIndex;
            BattleScene.Instance.UIBattleScene.ShowHurtNum(mIndex);
        }

        if (Input.GetKeyDown(KeyCode.B))
        {
            t.ResetToBeginning();
            t.PlayForward();
        }
	}

    public void OnClick()
    {
        Debug.Log("===" + gameObject.name);
    }
}
