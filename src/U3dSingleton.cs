/*
 * Keeps a single holder GameObject that lazily creates and stores one instance per IU3dSingleton
 * subclass, keyed by the type's full name. GetSingleton finds or creates the holder on first use
 * and constructs the requested type on its first request; later requests return the same object.
 * On application quit the holder logs its contents, destroys itself and empties the map.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public abstract class IU3dSingleton
{
    protected IU3dSingleton()
    {
    }
}

public class U3dSingletonHolder : MonoBehaviour
{
    private const string GAME_OBJ_NAME = "U3dSingletonHolder";

    private Dictionary<string, object> mSingletonMap = new Dictionary<string, object>();

    private static U3dSingletonHolder mInstance;


    private static U3dSingletonHolder GetOrCreateInstance()
    {
        // Reuses a holder already in the scene by name; GameObject.Find only sees active objects.
        var obj = GameObject.Find(GAME_OBJ_NAME);
        if (null != obj)
        {
            return obj.GetComponent<U3dSingletonHolder>();
        }
        obj = new GameObject(GAME_OBJ_NAME);
        return obj.AddComponent<U3dSingletonHolder>();
    }
    

    public static U3dSingletonHolder Instance
    {
        get
        {
            if (null == mInstance)
            {
                mInstance = GetOrCreateInstance();
            }
            return mInstance;
        }
    }

    public static T GetSingleton<T>() where T : IU3dSingleton, new()
    {
        return Instance.GetSingleton_Imp<T>();
    }

    public T GetSingleton_Imp<T>() where T : IU3dSingleton, new()
    {
        // Keyed by full name, so same-named types in different namespaces stay separate.
        var key = typeof(T).FullName;
        if (!mSingletonMap.ContainsKey(key))
        {
            mSingletonMap[key] = Activator.CreateInstance<T>();
        }
        return (T)mSingletonMap[key];
    }


    public void Dump()
    {
        var sb = new System.Text.StringBuilder();
        sb.AppendLine(string.Format("> There is {0} singleton objects exist", mSingletonMap.Count));
        foreach (var k in mSingletonMap.Keys)
        {
            sb.AppendLine(string.Format("> \t{0}", k));
        }
        Debug.Log(sb.ToString());
    }


    public void Dummy()
    {
    }

    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {
    }

    void DisconnectWithServers()
    {
    }

    /// <summary>
    /// Runs Dump before clearing so the log lists every singleton still held at quit.
    /// </summary>
    void OnApplicationQuit()
    {
        Debug.LogWarning("=> U3dSingletonHolder.OnApplicationQuit()");
        Dump();        
        DisconnectWithServers();      
        // Now destroy this instance
        if (null != mInstance)
        {
            DestroyImmediate(mInstance.gameObject);
            mInstance = null;
        }
        mSingletonMap.Clear();
    }
}
