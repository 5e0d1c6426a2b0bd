using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates game objects from components and prefabs, and finds and parents children.
/// </summary>
public static class GameObjectHelper
{
    /// <summary>
    /// A new game object named after T, carrying a new T.
    /// </summary>
    public static T Create<T>() where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Instantiates the prefab of an R id and returns its T; null when the prefab can't be loaded.
    /// </summary>
    public static T Create<T>(int resourceId) where T : Component
    {
        return Create<T>(R.getResourcePath(resourceId));
    }

    /// <summary>
    /// Instantiates the prefab at a Resources path and returns its T; null when the prefab can't be
    /// loaded.
    /// </summary>
    public static T Create<T>(string resourcesPath) where T : Component
    {
        GameObject go = InstantiatePrefab(resourcesPath);
        if (null == go)
        {
            return null;
        }
        return go.GetComponent<T>();
    }

    /// <summary>
    /// Null when nothing is found at the path.
    /// </summary>
    public static GameObject InstantiatePrefab(string resourcesPath)
    {
        GameObject prefab = string.IsNullOrEmpty(resourcesPath) ? null : Resources.Load(resourcesPath) as GameObject;
        if (null == prefab)
        {
            Debug.LogError("Fail to load prefab: " + resourcesPath);
            return null;
        }
        GameObject go = Object.Instantiate(prefab);
        go.name = prefab.name;
        return go;
    }

    /// <summary>
    /// Puts child under parent keeping its local values, then resets its local position and
    /// rotation, and its local scale, as asked.
    /// </summary>
    public static void AddChild(Transform parent, Transform child, bool resetPosition = true, bool resetScale = true)
    {
        child.SetParent(parent, false);
        if (resetPosition)
        {
            child.localPosition = Vector3.zero;
            child.localRotation = Quaternion.identity;
        }
        if (resetScale)
        {
            child.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Gets the T on the object, or adds one.
    /// </summary>
    public static T MakeComponentOnObject<T>(GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        if (null == component)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }

    /// <summary>
    /// The T of the first descendant with the name, searched depth first; null when there is none.
    /// </summary>
    public static T GetComponentInChildren<T>(GameObject root, string childName) where T : Component
    {
        List<GameObject> found = FindObjectsInChildren(root, childName);
        for (int i = 0; i < found.Count; ++i)
        {
            T component = found[i].GetComponent<T>();
            if (null != component)
            {
                return component;
            }
        }
        return null;
    }

    /// <summary>
    /// Every descendant with the name, depth first.
    /// </summary>
    public static List<GameObject> FindObjectsInChildren(GameObject root, string name)
    {
        List<GameObject> result = new List<GameObject>();
        FindObjectsInChildren(root.transform, name, result);
        return result;
    }

    private static void FindObjectsInChildren(Transform parent, string name, List<GameObject> result)
    {
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild(i);
            if (child.name == name)
            {
                result.Add(child.gameObject);
            }
            FindObjectsInChildren(child, name, result);
        }
    }
}
