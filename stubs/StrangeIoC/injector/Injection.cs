// Stand-in for StrangeIoC's [Inject] and injection binder (strange.extensions.injector): written from the game's
// [Inject] properties and the start code's Bind<T>().ToSingleton()/.To<U>() and GetInstance<T>().
using System;
using System.Collections.Generic;
using System.Reflection;

/// Marks a public property to be set by the injection binder.
[AttributeUsage(AttributeTargets.Property)]
public class Inject : Attribute { }

namespace strange.extensions.injector.impl
{
	public class InjectionBinding
	{
		internal Type type;
		internal object value;
		internal bool singleton;

		/// GetInstance creates a U.
		public InjectionBinding To<U>()
		{
			type = typeof(U);
			return this;
		}

		/// GetInstance creates one instance, on first use, and keeps it.
		public InjectionBinding ToSingleton()
		{
			singleton = true;
			return this;
		}
	}

	public class InjectionBinder
	{
		readonly Dictionary<Type, InjectionBinding> bindings = new Dictionary<Type, InjectionBinding>();
		static readonly Dictionary<Type, PropertyInfo[]> injected = new Dictionary<Type, PropertyInfo[]>();

		public InjectionBinding Bind<T>() => Bind(typeof(T));

		public InjectionBinding Bind(Type type) => bindings[type] = new InjectionBinding { type = type };

		internal bool Bound(Type type) => bindings.ContainsKey(type);

		public T GetInstance<T>() => (T)GetInstance(typeof(T));

		public object GetInstance(Type type)
		{
			if (!bindings.TryGetValue(type, out var b)) throw new InvalidOperationException("InjectionBinder has no binding for " + type);
			if (b.value == null)
			{
				// Instances come only from the parameterless constructor, whereas StrangeIoC can
				// also fill constructor arguments from its bindings.
				var o = Activator.CreateInstance(b.type);
				if (!b.singleton) return injectInto(o);
				b.value = o;
				injectInto(o);
			}
			return b.value;
		}

		/// Sets the [Inject] properties of target from the bindings.
		public object injectInto(object target) => injectInto(target, t => null);

		/// The same, taking first what given has for a property type.
		internal object injectInto(object target, Func<Type, object> given)
		{
			var type = target.GetType();
			if (!injected.TryGetValue(type, out var props))
				injected[type] = props = Array.FindAll(type.GetProperties(BindingFlags.Instance | BindingFlags.Public), p => p.IsDefined(typeof(Inject)));
			foreach (var p in props)
				p.SetValue(target, given(p.PropertyType) ?? GetInstance(p.PropertyType));
			return target;
		}
	}
}
