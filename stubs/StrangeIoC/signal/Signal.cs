// Stand-in for StrangeIoC's signals (strange.extensions.signal.impl): written from the game's calls
// (AddListener, RemoveListener, Dispatch); the command binder hears every dispatch through OnDispatch.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace strange.extensions.signal.impl
{
	public class BaseSignal
	{
		private readonly List<Delegate> listeners = new List<Delegate>();

		/// Heard after the listeners on every dispatch, with the dispatched values.
		public event Action<BaseSignal, object[]> OnDispatch;

		protected void Add(Delegate listener)
		{
			if (listener != null && !listeners.Contains(listener))
				listeners.Add(listener);
		}

		protected void Remove(Delegate listener)
		{
			listeners.Remove(listener);
		}

		protected void Invoke(params object[] args)
		{
			foreach (var listener in listeners.ToArray())
			{
				try
				{
					listener.DynamicInvoke(args);
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
			OnDispatch?.Invoke(this, args);
		}

		/// The dispatched types, in order.
		public Type[] GetTypes()
		{
			var type = GetType();
			while (type.BaseType != null && type.BaseType != typeof(BaseSignal))
				type = type.BaseType;
			return type.IsGenericType ? type.GetGenericArguments() : Type.EmptyTypes;
		}
	}

	public class Signal : BaseSignal
	{
		public void AddListener(Action listener) { Add(listener); }
		public void RemoveListener(Action listener) { Remove(listener); }
		public void Dispatch() { Invoke(); }
	}

	public class Signal<T> : BaseSignal
	{
		public void AddListener(Action<T> listener) { Add(listener); }
		public void RemoveListener(Action<T> listener) { Remove(listener); }
		public void Dispatch(T a) { Invoke(a); }
	}

	public class Signal<T, U> : BaseSignal
	{
		public void AddListener(Action<T, U> listener) { Add(listener); }
		public void RemoveListener(Action<T, U> listener) { Remove(listener); }
		public void Dispatch(T a, U b) { Invoke(a, b); }
	}

	public class Signal<T, U, V> : BaseSignal
	{
		public void AddListener(Action<T, U, V> listener) { Add(listener); }
		public void RemoveListener(Action<T, U, V> listener) { Remove(listener); }
		public void Dispatch(T a, U b, V c) { Invoke(a, b, c); }
	}

	public class Signal<T, U, V, W> : BaseSignal
	{
		public void AddListener(Action<T, U, V, W> listener) { Add(listener); }
		public void RemoveListener(Action<T, U, V, W> listener) { Remove(listener); }
		public void Dispatch(T a, U b, V c, W d) { Invoke(a, b, c, d); }
	}
}
