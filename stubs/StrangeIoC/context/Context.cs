// Stand-in for StrangeIoC's contexts (strange.extensions.context): Context runs mapBindings, postBindings and Launch
// from its constructor; MVCSContext holds the injection, command and mediation binders; ContextView carries the context.
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.api
{
	public interface IContext
	{
		void Launch();
		void AddView(object view);
		void RemoveView(object view);
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public interface IEventDispatcher { }
}

namespace strange.extensions.context.impl
{
	public class ContextView : MonoBehaviour
	{
		public IContext context { get; set; }
	}

	public class Context : IContext
	{
		public static IContext firstContext;
		/// Views that woke before any context could take them.
		internal static readonly List<View> waiting = new List<View>();

		static Context() => UnityHost.onReset += () => { firstContext = null; waiting.Clear(); };

		public Context(object view)
		{
			if (firstContext == null) firstContext = this;
			if (view is ContextView cv) cv.context = this;
			addCoreComponents();
			mapBindings();
			postBindings();
			Launch();
		}

		protected virtual void addCoreComponents() { }
		protected virtual void mapBindings() { }
		protected virtual void postBindings() { }
		public virtual void Launch() { }
		public virtual void AddView(object view) { }
		public virtual void RemoveView(object view) { }

		/// Hands the view to the context of the nearest ContextView above it, else to the first context.
		internal static void Bubble(View view, bool add)
		{
			IContext context = null;
			for (var t = view.transform; t != null && context == null; t = t.parent)
				context = t.GetComponent<ContextView>()?.context;
			context = context ?? firstContext;
			if (context == null)
			{
				if (!add) waiting.Remove(view);
				else if (!waiting.Contains(view)) waiting.Add(view);
			}
			else if (add) context.AddView(view);
			else context.RemoveView(view);
		}
	}

	public class MVCSContext : Context
	{
		bool ready;

		public MVCSContext(MonoBehaviour view) : base(view) { }

		public InjectionBinder injectionBinder { get; set; }
		public CommandBinder commandBinder { get; set; }
		public MediationBinder mediationBinder { get; set; }

		protected override void addCoreComponents()
		{
			injectionBinder = new InjectionBinder();
			commandBinder = new CommandBinder(injectionBinder);
			mediationBinder = new MediationBinder(injectionBinder);
		}

		/// Mediates the views that woke early.
		protected override void postBindings()
		{
			ready = true;
			foreach (var v in waiting.ToArray())
				if (v) AddView(v);
			waiting.Clear();
		}

		public override void AddView(object view)
		{
			if (!ready) waiting.Add((View)view);
			else mediationBinder.Add((View)view);
		}

		public override void RemoveView(object view)
		{
			waiting.Remove((View)view);
			mediationBinder.Remove((View)view);
		}
	}
}
