// Small working replacement for PoolManager (PathologicalGames), written from its callers: a SpawnPool
// enters PoolManager.Pools under its poolName in Awake and leaves on destroy; Spawn reuses an inactive
// instance of the prefab or makes a copy, places it under the pool and activates it; Despawn
// deactivates it for reuse.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
	}

	public class SpawnPool : MonoBehaviour
	{
		public string poolName;
		readonly Dictionary<Transform, List<Transform>> instances = new Dictionary<Transform, List<Transform>>();

		void Awake() { PoolManager.Pools[poolName] = this; }

		void OnDestroy()
		{
			if (PoolManager.Pools.TryGetValue(poolName, out var pool) && ReferenceEquals(pool, this)) PoolManager.Pools.Remove(poolName);
		}

		public Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation)
		{
			if (!instances.TryGetValue(prefab, out var list)) instances[prefab] = list = new List<Transform>();
			var instance = list.Find(t => t && !t.gameObject.activeSelf);
			if (instance == null)
			{
				instance = ((GameObject)Instantiate(prefab.gameObject, position, rotation)).transform;
				instance.parent = transform;
				list.Add(instance);
				return instance;
			}
			instance.position = position;
			instance.rotation = rotation;
			instance.gameObject.SetActive(true);
			return instance;
		}

		public void Despawn(Transform instance) { instance.gameObject.SetActive(false); }
	}
}
