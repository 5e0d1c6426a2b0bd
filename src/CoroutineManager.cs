/*
 * Lets code outside MonoBehaviours start Unity coroutines by running them on a component attached
 * to a single GameObject. The static constructor creates that object on first use.
 */
using System.Collections;
using UnityEngine;

internal class CoroutineManagerMonoBehaviour : MonoBehaviour
{
}

public class CoroutineManager
{
    static CoroutineManagerMonoBehaviour _CoroutineManagerMonoBehaviour;

    static CoroutineManager()
    {
        Init();
    }

    public static void DoCoroutine(IEnumerator routine)
    {
        _CoroutineManagerMonoBehaviour.StartCoroutine(routine);
    }

    static void Init()
    {
        GameObject go = new GameObject();
        go.name = "CoroutineManager";
        _CoroutineManagerMonoBehaviour = go.AddComponent<CoroutineManagerMonoBehaviour>();
        // Without this, loading a scene would destroy the host object and stop its coroutines.
        GameObject.DontDestroyOnLoad(go);
    }
}
