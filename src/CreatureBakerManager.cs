/*
 * Keeps the combined creature mesh's parent under MonsterPool when a pool exists, and moves it to
 * the main camera's position each frame, skipping any frame without a main camera.
 */
using UnityEngine;

public class CreatureBakerManager : MonoBehaviour {
    private Transform mTransform;

	// Use this for initialization
	void Start () 
    {
        mTransform = transform;
        var pool = MonsterPool.Instance;
        if (null != pool)
        {
            mTransform.parent = pool.transform;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        var camera = Camera.main;
        if (null == camera)
        {
            return;
        }

        mTransform.position = camera.transform.position;
	}


}
