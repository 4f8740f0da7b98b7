// The host's handle on the engine stand-in (not Unity API): the frame loop that plays Unity's player loop
// (Start, Update, coroutines, LateUpdate, end of frame, destroys, scene load), and Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class UnityHost
	{
		public static float frameTime = 1f / 30;
		/// Folder for PlayerPrefs and Application.persistentDataPath.
		public static string dataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "HellWarriors");
		/// The game's Assets folder (Resources/ and StreamingAssets/ below it).
		public static string assetsPath;
		/// Builds the root objects of the named scene.
		public static Action<string> onLoadScene;
		/// "Is something pending" probes of the other stand-ins.
		public static readonly List<Func<bool>> busyChecks = new List<Func<bool>>();
		/// Heard by Reset, for the other stand-ins' statics.
		public static event Action onReset;
		public static bool quitRequested;

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<MonoBehaviour> starts = new List<MonoBehaviour>();
		internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
		internal static string sceneToLoad;

		/// One frame of the player loop.
		public static void Frame()
		{
			Time.Advance(frameTime);
			for (int i = 0; i < starts.Count; i++)
			{
				var b = starts[i];
				if (b.destroyed) starts.RemoveAt(i--);
				else if (b.isActiveAndEnabled)
				{
					starts.RemoveAt(i--);
					b.started = true;
					Send(b, "Start");
				}
			}
			Each("Update");
			Coroutine.Tick(false);
			Each("LateUpdate");
			Coroutine.Tick(true);
			for (int i = 0; i < destroys.Count; i++)
				if (destroys[i].time <= Time.time)
				{
					var o = destroys[i].obj;
					destroys.RemoveAt(i--);
					Object.DestroyImmediate(o);
				}
			if (sceneToLoad != null)
			{
				var name = sceneToLoad;
				sceneToLoad = null;
				foreach (var go in roots.ToArray())
					if (!go.dontDestroy) go.Kill(true);
				SceneManagement.SceneManager.active = name;
				onLoadScene?.Invoke(name);
			}
		}

		public static bool IsBusy
		{
			get
			{
				if (Coroutine.running.Count > 0 || destroys.Count > 0 || sceneToLoad != null) return true;
				foreach (var b in starts)
					if (b.isActiveAndEnabled) return true;
				foreach (var check in busyChecks)
					if (check()) return true;
				return false;
			}
		}

		/// A prefab: a GameObject outside the scene (no messages, not found, not unloaded) to Instantiate.
		public static GameObject CreatePrefab(string name) => new GameObject(name, true);

		/// Destroys everything (without messages) and clears the engine's statics, for a fresh boot in the same process.
		public static void Reset()
		{
			foreach (var go in roots.ToArray()) go.Kill(false);
			roots.Clear();
			behaviours.Clear();
			starts.Clear();
			destroys.Clear();
			Coroutine.running.Clear();
			sceneToLoad = null;
			quitRequested = false;
			SceneManagement.SceneManager.active = "";
			Time.Reset();
			Application.runInBackground = false;
			PlayerPrefs.cache = null;
			Random.rnd = new System.Random(0);
			onReset?.Invoke();
		}

		// Messages: found by name on the class or its bases, public or not.

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return methods[(type, name)] = m;
		}

		static void Send(MonoBehaviour b, string message)
		{
			var m = FindMethod(b.GetType(), message);
			if (m != null) Call(b, m);
		}

		static void Call(MonoBehaviour b, MethodInfo m)
		{
			try
			{
				if (m.Invoke(b, null) is IEnumerator routine) b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		static void Each(string message)
		{
			foreach (var b in behaviours.ToArray())
				if (b.started && !b.destroyed && b.isActiveAndEnabled) Send(b, message);
		}

		/// Awake once, then OnEnable if enabled; called when the behaviour is active in the hierarchy.
		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				behaviours.Add(b);
				starts.Add(b);
				Send(b, "Awake");
			}
			if (b.enabled && !b.enabledSent && !b.destroyed && b.gameObject.activeInHierarchy)
			{
				b.enabledSent = true;
				Send(b, "OnEnable");
			}
		}

		internal static void Disable(MonoBehaviour b)
		{
			if (!b.enabledSent) return;
			b.enabledSent = false;
			Send(b, "OnDisable");
		}

		internal static void Kill(MonoBehaviour b, bool messages)
		{
			if (b.destroyed) return;
			if (messages)
			{
				Disable(b);
				if (b.awoken) Send(b, "OnDestroy");
			}
			behaviours.Remove(b);
			starts.Remove(b);
			b.destroyed = true;
		}
	}
}
