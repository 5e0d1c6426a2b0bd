/*
 * Destroys its own GameObject after a delay. Init passes the method name DestroyObject and the
 * delay in seconds to ScheduleHelper.ScheduleOperation, and DestroyObject destroys the whole
 * object along with its children.
 */
using UnityEngine;

public class PendingToDestroy : MonoBehaviour
{

    public PendingToDestroy()
	{

	}

    /// <summary>
    /// 初始化销毁时间
    /// </summary>
    /// <param name="destroyTime"></param>
    public void Init(float destroyTime)
    {
        ScheduleHelper.ScheduleOperation(this, "DestroyObject", destroyTime);
    }

    /// <summary>
    /// 销毁对象
    /// </summary>
    public void DestroyObject()
    {
        Destroy(gameObject);
    }

	void Start () {
	}
	
	void Update () {
	}
}
