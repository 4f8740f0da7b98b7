// Stand-in for StrangeIoC's mediation (strange.extensions.mediation): a View finds its context when it wakes;
// the mediation binder adds the bound Mediator to the view's GameObject, injects it and calls OnRegister, and OnRemove on destroy.
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	public class View : MonoBehaviour
	{
		public bool registeredWithContext { get; set; }

		protected virtual void Awake()
		{
			if (!registeredWithContext) Context.Bubble(this, true);
		}

		protected virtual void Start()
		{
			if (!registeredWithContext) Context.Bubble(this, true);
		}

		protected virtual void OnDestroy() => Context.Bubble(this, false);
	}

	public class Mediator : MonoBehaviour
	{
		public virtual void OnRegister() { }
		public virtual void OnRemove() { }
	}

	public class MediationBinding
	{
		internal readonly List<Type> mediators = new List<Type>();

		public MediationBinding To<T>() where T : Mediator
		{
			mediators.Add(typeof(T));
			return this;
		}
	}

	public class MediationBinder
	{
		readonly InjectionBinder injectionBinder;
		readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();
		readonly Dictionary<View, List<Mediator>> mediated = new Dictionary<View, List<Mediator>>(ReferenceEqualityComparer.Instance);

		public MediationBinder(InjectionBinder injectionBinder) { this.injectionBinder = injectionBinder; }

		public MediationBinding Bind<T>() where T : View => bindings[typeof(T)] = new MediationBinding();

		internal void Add(View view)
		{
			view.registeredWithContext = true;
			// The view's own members are never injected here; StrangeIoC's mediation binder also
			// injects into the view.
			if (!bindings.TryGetValue(view.GetType(), out var binding) || mediated.ContainsKey(view)) return;
			var list = mediated[view] = new List<Mediator>();
			foreach (var type in binding.mediators)
			{
				var m = (Mediator)view.gameObject.AddComponent(type);
				list.Add(m);
				injectionBinder.injectInto(m, t => typeof(View).IsAssignableFrom(t) && t.IsInstanceOfType(view) ? view : null);
				m.OnRegister();
			}
		}

		internal void Remove(View view)
		{
			if (mediated.Remove(view, out var list))
				foreach (var m in list) m.OnRemove();
		}
	}
}
