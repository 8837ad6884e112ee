// Stand-in for the pool manager plug-in behind SpawnPool (PoolManager.Pools, SpawnPool, PrefabPool): spawn instantiates, despawn deactivates.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
    public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
}

public class SpawnPoolsDict : Dictionary<string, SpawnPool>
{
    public SpawnPool Create(string poolName)
    {
        GameObject g = new GameObject(poolName + "Pool");
        SpawnPool pool = g.AddComponent<SpawnPool>();
        pool.poolName = poolName;
        this[poolName] = pool;
        return pool;
    }

    internal void Reset() => Clear();
}

public class PrefabPool
{
    public Transform prefab;
    public int preloadAmount = 1;
    public bool limitInstances;
    public int limitAmount = 100;
    public PrefabPool() { }
    public PrefabPool(Transform prefab) { this.prefab = prefab; }
}

public class SpawnPool : MonoBehaviour
{
    public string poolName = "";
    public bool dontDestroyOnLoad;
    public readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
    readonly Dictionary<Transform, List<Transform>> free = new Dictionary<Transform, List<Transform>>();
    readonly Dictionary<Transform, Transform> spawned = new Dictionary<Transform, Transform>();

    /// <summary>
    /// The preloadAmount, limitInstances and limitAmount settings are ignored here. No instances
    /// are made ahead of time and spawning is never capped. The plug-in's pool, by contrast,
    /// preloads that many inactive instances and can refuse spawns past the limit.
    /// </summary>
    public void CreatePrefabPool(PrefabPool prefabPool)
    {
        prefabs[prefabPool.prefab.name] = prefabPool.prefab;
        if (!free.ContainsKey(prefabPool.prefab))
        {
            free[prefabPool.prefab] = new List<Transform>();
        }
    }

    public Transform Spawn(Transform prefab) => Spawn(prefab, prefab.localPosition, prefab.localRotation);

    public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
    {
        if (!free.TryGetValue(prefab, out List<Transform> list))
        {
            list = free[prefab] = new List<Transform>();
        }
        list.RemoveAll(t => t == null);
        Transform inst;
        if (list.Count > 0)
        {
            inst = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            inst.SetParent(transform, false);
            inst.position = pos;
            inst.rotation = rot;
            inst.gameObject.SetActive(true);
        }
        else
        {
            inst = Instantiate(prefab, pos, rot, transform);
            inst.name = prefab.name;
        }
        spawned[inst] = prefab;
        return inst;
    }

    public ParticleSystem Spawn(ParticleSystem prefab, Vector3 pos, Quaternion rot) => Spawn(prefab.transform, pos, rot).GetComponent<ParticleSystem>();

    public void Despawn(Transform instance)
    {
        if (instance == null || !spawned.TryGetValue(instance, out Transform prefab))
        {
            return;
        }
        spawned.Remove(instance);
        instance.gameObject.SetActive(false);
        instance.SetParent(transform, false);
        free[prefab].Add(instance);
    }

    public void DespawnAll()
    {
        foreach (Transform t in new List<Transform>(spawned.Keys))
        {
            Despawn(t);
        }
    }

    public bool IsSpawned(Transform instance) => spawned.ContainsKey(instance);
}
