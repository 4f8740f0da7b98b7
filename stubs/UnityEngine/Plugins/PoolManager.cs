// Stand-in for the PoolManager plug-in (PathologicalGames): named spawn pools that reuse instances of their prefabs.
// A pool registers under its GameObject's name; a prefab name it doesn't hold yet gets a blank placeholder prefab,
// which the host fills through SpawnPool.onCreatePrefab.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();

		static PoolManager()
		{
			UnityHost.onReset += Pools.Clear;
		}
	}

	public class PrefabsDict
	{
		readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

		public bool ContainsKey(string prefabName) => this[prefabName] != null;

		public Transform this[string prefabName]
		{
			get
			{
				if (string.IsNullOrEmpty(prefabName)) return null;
				if (!prefabs.TryGetValue(prefabName, out var t))
				{
					var go = UnityHost.CreatePrefab(prefabName);
					SpawnPool.onCreatePrefab?.Invoke(prefabName, go);
					prefabs[prefabName] = t = go.transform;
				}
				return t;
			}
		}
	}

	public class SpawnPool : MonoBehaviour
	{
		/// The host's hook (not PoolManager API): fills a new blank prefab (pool item name, prefab).
		public static Action<string, GameObject> onCreatePrefab;

		public PrefabsDict prefabs = new PrefabsDict();
		readonly List<Transform> spawned = new List<Transform>();
		readonly Dictionary<string, List<Transform>> despawned = new Dictionary<string, List<Transform>>();
		readonly Dictionary<Transform, string> prefabOf = new Dictionary<Transform, string>(ReferenceEqualityComparer.Instance);

		string PoolName => gameObject.name.Replace("(Clone)", "");

		void Awake() => PoolManager.Pools[PoolName] = this;

		void OnDestroy()
		{
			if (PoolManager.Pools.TryGetValue(PoolName, out var p) && ReferenceEquals(p, this)) PoolManager.Pools.Remove(PoolName);
		}

		public Transform Spawn(string prefabName) => Spawn(prefabName, null);

		/// A despawned instance of the prefab, or a new one; at the origin, under parent (or the pool), active.
		public Transform Spawn(string prefabName, Transform parent)
		{
			var prefab = prefabs[prefabName];
			if (prefab == null) return null;
			if (!despawned.TryGetValue(prefabName, out var free)) despawned[prefabName] = free = new List<Transform>();
			free.RemoveAll(t => t == null);
			Transform inst;
			if (free.Count > 0)
			{
				inst = free[free.Count - 1];
				free.RemoveAt(free.Count - 1);
			}
			else
			{
				inst = Object.Instantiate(prefab);
				prefabOf[inst] = prefabName;
			}
			inst.position = Vector3.zero;
			inst.rotation = Quaternion.identity;
			inst.SetParent(parent != null ? parent : transform);
			inst.gameObject.SetActive(true);
			spawned.RemoveAll(t => t == null);
			spawned.Add(inst);
			return inst;
		}

		public bool IsSpawned(Transform instance) => spawned.Exists(t => ReferenceEquals(t, instance));

		/// Deactivates the instance and puts it under parent, ready to spawn again.
		public void Despawn(Transform instance, Transform parent)
		{
			int i = spawned.FindIndex(t => ReferenceEquals(t, instance));
			if (i < 0)
			{
				Debug.LogError(PoolName + " didn't spawn " + instance?.name);
				return;
			}
			spawned.RemoveAt(i);
			instance.gameObject.SetActive(false);
			instance.SetParent(parent);
			despawned[prefabOf[instance]].Add(instance);
		}
	}
}
