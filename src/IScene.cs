using UnityEngine;


/// <summary>
/// Base scene that fixes the call order: PrepareData in Awake, SetUpScene in Start, UpdateScene
/// each frame, and UpdateCamera after all Updates.
/// </summary>
public abstract class IScene : MonoBehaviour
{
    protected abstract void PrepareData();
    /// <summary>
    /// 初始化怪物数据
    /// </summary>
    protected abstract void SetUpScene();
    /// <summary>
    /// 渐渐变化
    /// </summary>
    protected abstract void UpdateScene();
    /// <summary>
    /// 相机的偏移量
    /// </summary>
    protected abstract void UpdateCamera();

    /// <summary>
    /// 血条使用的消息,True
    /// </summary>
    protected abstract void UpdateInterval();

    /// <summary>
    /// 时间间隔，重写的话，改变默认值
    /// </summary>
    protected virtual float HeartbeatInterval
    {
        get
        {
            return  0.2f;
        }
    }

    // Use this for initialization
    void Awake ()
	{
	    PrepareData();
	}
        
    void Start()
    {
        SetUpScene();
    }

    /// <summary>
    /// 在BattleScene里面调用初始化时间间隔的消息
    /// </summary>
    protected void PrepareUpdateInterval()
    {
        // The first heartbeat comes after 0.1 s and then every HeartbeatInterval, 0.2 s unless
        // overridden. The method is found by name, so renaming UpdateInterval breaks it.
        ScheduleHelper.ScheduleRepeateOperation(this, "UpdateInterval", 0.1f, HeartbeatInterval);
    }

    // Update is called once per frame
    void Update ()
    {
        UpdateScene();
	}
    void LateUpdate()
    {
        UpdateCamera();
    }


    public static void QuitGame()
    {
        if (null != GlobalUIManager.Instance)
        {
            Destroy(GlobalUIManager.Instance.gameObject);
        }
        if (GuideManager.Instance != null)
        {
            GuideManager.Instance.Clear();
        }
        // Clears the pause flag so that the next battle does not start frozen.
        BattleScene.IsPause = false;
    }
}
