// Stand-in for the SmartPool pooling library.
using System.Collections.Generic;
using UnityEngine;

public static class SmartPool
{
    public static readonly List<GameObject> spawned = new();

    public static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        var instance = new GameObject(prefab.name) { tag = prefab.tag };
        instance.transform.position = position;
        spawned.Add(instance);
        return instance;
    }
}
