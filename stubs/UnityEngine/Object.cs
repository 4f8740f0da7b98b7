// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour): fake null,
// components, activation, Instantiate/Destroy. Messages are sent by UnityHost (Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class SerializeField : Attribute { }

	public class Object
	{
		internal bool destroyed;
		string objName;

		public virtual string name { get => objName; set => objName = value; }

		static bool IsNull(Object o) => (object)o == null || o.destroyed;

		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go) return GameObject.Clone(go);
			if (original is Component c) return GameObject.Clone(c.gameObject).components[c.gameObject.components.IndexOf(c)];
			// This is a shallow memberwise copy, so arrays, lists and class-typed fields stay
			// shared with the original. Unity's Instantiate copies the object's serialized data
			// instead.
			var copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0f);

		public static void Destroy(Object obj, float t)
		{
			if (!IsNull(obj)) UnityHost.destroys.Add((obj, Time.time + t));
		}

		public static void DestroyImmediate(Object obj)
		{
			if (IsNull(obj)) return;
			if (obj is GameObject go) go.Kill(true);
			else if (obj is Component c) c.gameObject.RemoveComponent(c);
			else obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.dontDestroy = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool dontDestroy, asset;
		bool active = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false) { }

		/// An asset (prefab) lives outside the scene: no messages, not found, not unloaded.
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			components.Add(new Transform { go = this });
			if (!asset) UnityHost.roots.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		/// <summary>
		/// Any string is accepted as a tag in this stub. Unity throws when a tag not defined in the
		/// project is assigned.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool activeInHierarchy => active && (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : !asset);

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Activation(!was);
		}

		/// Awake/OnEnable (or OnDisable) down the subtree that just changed state.
		internal void Activation(bool on)
		{
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour b && !b.destroyed)
				{
					if (on) UnityHost.Wake(b);
					else UnityHost.Disable(b);
				}
			foreach (var t in transform.children.ToArray())
				if (t.gameObject.active) t.gameObject.Activation(on);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform)) return null;
			var c = (Component)Activator.CreateInstance(componentType, true);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy) UnityHost.Wake(b);
			return c;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T[] GetComponents<T>() => components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();

		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<T>();
			Collect(list, includeInactive);
			return list.ToArray();
		}

		void Collect<T>(List<T> list, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (var c in components)
				if (c is T t) list.Add(t);
			foreach (var child in transform.children) child.gameObject.Collect(list, includeInactive);
		}

		/// Active objects of the scene, depth first from the roots.
		internal static IEnumerable<GameObject> Scene()
		{
			var stack = new Stack<Transform>();
			for (int i = UnityHost.roots.Count - 1; i >= 0; i--) stack.Push(UnityHost.roots[i].transform);
			while (stack.Count > 0)
			{
				var t = stack.Pop();
				if (!t.gameObject.activeInHierarchy) continue;
				yield return t.gameObject;
				for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
			}
		}

		public static GameObject Find(string name)
		{
			// A name that starts with '/' gives 0 here, which matches neither branch below, so
			// Find returns null. Unity reads a leading '/' as a path starting from a root object.
			int slash = name.IndexOf('/');
			foreach (var go in Scene())
			{
				if (slash < 0 && go.name == name) return go;
				if (slash > 0 && go.transform.parent == null && go.name == name.Substring(0, slash))
				{
					var t = go.transform.Find(name.Substring(slash + 1));
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
			}
			return null;
		}

		/// <summary>
		/// A tag that no object carries, defined or not, gives null in this stub. Unity throws for
		/// a tag that is not defined in the project.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (var go in Scene())
				if (go.tag == tag) return go;
			return null;
		}

		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var copy = original.CloneTree(map);
			foreach (var pair in map)
				if (pair.Key is Component c && !(c is Transform)) Serialization.CopyFields(c, pair.Value, map);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = original.transform.position;
			copy.transform.localRotation = original.transform.rotation;
			copy.asset = false;
			UnityHost.roots.Add(copy);
			if (copy.activeInHierarchy) copy.Activation(true);
			return copy;
		}

		GameObject CloneTree(Dictionary<object, object> map)
		{
			var copy = new GameObject(name, true) { tag = tag, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (var c in components)
			{
				if (c is Transform) continue;
				var cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.go = copy;
				if (c is Behaviour b) ((Behaviour)cc).on = b.on;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (var child in transform.children)
			{
				var cc = child.gameObject.CloneTree(map);
				cc.asset = false;
				cc.transform.parentT = copy.transform;
				copy.transform.children.Add(cc.transform);
			}
			return copy;
		}

		internal void RemoveComponent(Component c)
		{
			if (c is Transform || c.destroyed) return;
			if (c is MonoBehaviour b) UnityHost.Kill(b, true);
			components.RemoveAt(components.FindIndex(x => ReferenceEquals(x, c)));
			c.destroyed = true;
		}

		/// Destroys this object and its children; messages = OnDisable/OnDestroy.
		internal void Kill(bool messages)
		{
			if (destroyed) return;
			if (messages && activeInHierarchy) Activation(false);
			KillTree(messages);
			if (transform.parent != null) transform.parent.children.RemoveAll(t => ReferenceEquals(t, transform));
			else UnityHost.roots.RemoveAll(g => ReferenceEquals(g, this));
		}

		void KillTree(bool messages)
		{
			foreach (var c in components.ToArray())
			{
				if (c is MonoBehaviour b) UnityHost.Kill(b, messages);
				c.destroyed = true;
			}
			destroyed = true;
			foreach (var t in transform.children.ToArray()) t.gameObject.KillTree(messages);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }

		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
	}

	public class Behaviour : Component
	{
		internal bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour b && go.activeInHierarchy)
				{
					if (value) UnityHost.Wake(b);
					else UnityHost.Disable(b);
				}
			}
		}

		public bool isActiveAndEnabled => on && go != null && go.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, enabledSent, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Coroutine.Start(this, routine);

		public void StopAllCoroutines() => Coroutine.StopAll(this);
	}

	/// Copies what Unity serializes (public or [SerializeField] fields) from a component to its clone,
	/// pointing references into the cloned hierarchy at the clones.
	static class Serialization
	{
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static void CopyFields(object from, object to, Dictionary<object, object> map, int depth = 0)
		{
			for (var t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(Fields))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsNotSerialized && Serializable(f.FieldType))
						f.SetValue(to, Copy(f.GetValue(from), map, depth));
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract;
		}

		static object Copy(object v, Dictionary<object, object> map, int depth)
		{
			// A null value stays null in the clone. Unity's serializer stores no null for strings,
			// arrays, lists or plain serializable class fields, and gives the clone empty or newly
			// built values instead.
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (depth > 7) return null;
			if (v is Array a)
			{
				var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue(Copy(a.GetValue(i), map, depth + 1), i);
				return na;
			}
			if (v is IList list)
			{
				var nl = (IList)Activator.CreateInstance(v.GetType());
				foreach (var e in list) nl.Add(Copy(e, map, depth + 1));
				return nl;
			}
			var copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(v.GetType());
			CopyFields(v, copy, map, depth + 1);
			return copy;
		}
	}
}
