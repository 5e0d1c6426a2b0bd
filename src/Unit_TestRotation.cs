/*
 * Each frame takes the offset from obj12 to obj1 and, when that offset changes, turns this
 * object's z rotation to face along it while keeping the x and y Euler angles.
 */
using UnityEngine;

public class Unit_TestRotation : MonoBehaviour {


	Vector3 mLastZ;

	Transform mTransform;

	public GameObject obj1;
	public GameObject obj12;
	// Use this for initialization
	void Start () {
	

		mTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 z = (obj1.transform.position - obj12.transform.position);


		if(mLastZ != z)
		{
			Debug.Log("Result " + Calc(z));
			mLastZ = z;
		}
	}


	public Vector3 Calc(Vector3 moveSpeed)
	{
		Vector3 z = mTransform.localRotation.eulerAngles;
	
		float angle = 0;
		if(moveSpeed.y == 0 && moveSpeed.x == 0)
		{
			// A zero offset returns zero and leaves the rotation unchanged.
			return Vector3.zero;
		}
		if(moveSpeed.y == 0 && moveSpeed.x < 0)
		{
			angle = -90;
		}
		else if(moveSpeed.y == 0 && moveSpeed.x > 0)
		{
			angle = 90;
		}
		else
		{
			angle = Mathf.Atan(moveSpeed.x / moveSpeed.y) * Mathf.Rad2Deg;
		}

		// Shift by 90, then correct the lower quadrants: (1,1) gives 45 + 90 = 135, (1,-1) gives
		// -45 + 90 + 180 = 225, and (-1,-1) gives 45 + 90 - 180 = -45.
		angle += 90;
		if(moveSpeed.x >= 0 && moveSpeed.y < 0)
		{
			angle += 180;
		}
		else if(moveSpeed.x < 0 && moveSpeed.y < 0)
		{
			angle -= 180;
		}
		Debug.Log( "anger : " + angle);

		Debug.Log(z.x + " ," + z.y + " ," + angle + " ," + moveSpeed);

		mTransform.rotation = Quaternion.Euler(z.x, z.y, angle);
		return new Vector3(z.x,z.y,angle );
	}


}
