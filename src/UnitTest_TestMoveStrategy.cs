using UnityEngine;

public class UnitTest_TestMoveStrategy : MonoBehaviour {

	// Use this for initialization
	float time;
	void Start () {

		PlayerFlying action = GameObjectHelper.MakeComponentOnObject<PlayerFlying>(gameObject);
		// Taken before Move, so OnFallDown logs real seconds from start to fall.
		time   =Time.realtimeSinceStartup;
		if(null != action)
		{
			action.Move(Vector2.zero,OnFallDown,-100,false,false,false,false);
		}

	}

	void OnFallDown(Vector3 pos)
	{
		Debug.Log(Time.realtimeSinceStartup - time);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
