/*
 * Sets up one spawn pool that survives scene loads and spawns and returns pooled copies of a few
 * prefabs. Init makes one prefab pool for each enum value before All, taking the prefab from
 * GlobalResources under "Prefabs/<name>", so it must run after that loading has finished or every
 * lookup fails and is skipped. objectWithKey and objectWithType spawn from the shared static pool,
 * objectDespawn returns an object to it, and Clear tears it down.
 */
using UnityEngine;

public class GlobalPool : MonoBehaviour
{
	public enum PrefabPoolType
	{
		goldText,
		gold,
		goldImage,
		pDirt,
		pMine,
		All
	}

	public static SpawnPool pool;

	public static void Init()
	{
		pool = PoolManager.Pools.Create ("pool");
		pool.dontDestroyOnLoad = true;
		DontDestroyOnLoad (pool.gameObject);

		// All is only the loop bound, so the loop covers values 0 to 4: goldText, gold, goldImage,
		// pDirt and pMine.
		for (int i = 0; i < (int)PrefabPoolType.All; i++) {
			GameObject prefabObject = GlobalResources.resourceForKey ("Prefabs/" + ((PrefabPoolType)i).ToString() ) as GameObject;
			Transform prefab = prefabObject != null ? prefabObject.transform : null;

			if (prefab == null) {
				Debug.LogWarning ("对象池对象未找到: " + ((PrefabPoolType)i).ToString ());
				continue;
			}

			PrefabPool prefabPool = new PrefabPool (prefab);

			// The switch has only a default case, so every prefab pool preloads 5 instances.
			switch (i) {
			default:
			    prefabPool.preloadAmount = 5;
				break;
			}

			pool.CreatePrefabPool (prefabPool);
		}
	}

	public static void Clear()
	{
		if (pool != null) {
			pool.DespawnAll ();
			pool.dontDestroyOnLoad = false;
			Destroy (pool.gameObject);
			pool = null;
		}
	}

	public static GameObject objectWithKey(string key)
	{
		Transform prefab = pool.prefabs [key];

		// Prefabs that carry a ParticleSystem spawn through the ParticleSystem overload at the
		// origin with no rotation; all others use the plain Transform spawn.
		GameObject obj = (prefab.GetComponent<ParticleSystem> () != null) ? pool.Spawn (prefab.GetComponent<ParticleSystem> (), Vector3.zero, Quaternion.identity).gameObject : pool.Spawn (prefab).gameObject;

		if (obj == null) {
			Debug.LogWarning ("对象池加载空对象: " + key);
		}

		return obj;
	}

	public static GameObject objectWithType(PrefabPoolType type)
	{
		GameObject g = GlobalPool.objectWithKey (type.ToString());

		switch (type) {
		case PrefabPoolType.gold:
			// Gold gets its color and scale reset on each spawn because a pooled instance is
			// reused and may keep changes made while it was last active.
			g.GetComponent<SpriteRenderer> ().color = Color.white;
			g.transform.localScale = Vector3.one;
			break;
		default:
			break;
		}

		return g;
	}

	public static void objectDespawn(GameObject g)
	{
		pool.Despawn (g.transform);
	}
}
