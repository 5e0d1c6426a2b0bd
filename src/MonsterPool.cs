using UnityEngine;

/// <summary>
/// The root object for pooled monsters and their CreatureBaker nodes; Instance is null until one
/// is made.
/// </summary>
public class MonsterPool : MonoBehaviour
{
    private static MonsterPool mInstance;

    public static MonsterPool Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }
}
