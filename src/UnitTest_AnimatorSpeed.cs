using UnityEngine;

public class UnitTest_AnimatorSpeed : MonoBehaviour {

	public Animator mAnimator;
	// Use this for initialization
	void Start () {
	
	}


	void OnGUI()
	{
		// Speed multiplies playback rate, so 2 plays twice as fast.
		if(GUILayout.Button("Speed == 2 "))
		{
			mAnimator.speed = 2;
		}

		if(GUILayout.Button(" Speed == 4 "))
		{

			mAnimator.speed = 4;
		}

		if(GUILayout.Button(" Speed == 1 "))
		{
			mAnimator.speed = 1;
		}

		if(GUILayout.Button(" Attack_1"))
		{
			// Blends into state "Attack_1". In Animator.CrossFade the 0.2 is a fraction of the
			// state's length.
			mAnimator.CrossFade("Attack_1", 0.2f);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
