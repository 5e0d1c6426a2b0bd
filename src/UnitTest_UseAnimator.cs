/*
 * Test GUI whose first button calls mAnimation.InitAnimation(10001, 1). The Move and Attack
 * buttons have empty bodies, and quitting only logs a message.
 */
using UnityEngine;

public class UnitTest_UseAnimator : MonoBehaviour {


	AnimatorOverrideController mAnimatorController;
	public Animator mAnimator;

	public IAnimation mAnimation;
	// Use this for initialization
	void Start () {
	
	}

	void OnGUI()
	{
		if(GUILayout.Button("======== "))
		{
			mAnimation.InitAnimation(10001,1);
		}

		if(GUILayout.Button(" Move "))
		{
		}

		if(GUILayout.Button(" Attack "))
		{
		}
	}
	// Update is called once per frame
	void Update () {
	
	}

	void OnDestory()
	{
		mAnimation.OnAnimatorDestroy();
	}

	void OnApplicationQuit()
	{
		Debug.Log(" OnApplicationQuit ");
	}

}
