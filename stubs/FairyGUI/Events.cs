// Stand-in for FairyGUI's event system (EventListener, EventContext, EventDispatcher and the callback delegates).
using System;

namespace FairyGUI
{
	public delegate void EventCallback0();
	public delegate void EventCallback1(EventContext context);
	public delegate void TimerCallback(object param);
	public delegate void PlayCompleteCallback();
	public delegate void ListItemRenderer(int index, GObject item);

	/// <summary>
	/// Empty in this stub; FairyGUI's EventDispatcher holds the listeners and offers
	/// AddEventListener, RemoveEventListener and DispatchEvent.
	/// </summary>
	public class EventDispatcher
	{
	}

	public class EventContext
	{
		public EventDispatcher sender { get; internal set; }
		public object data;
		bool _defaultPrevented;

		public bool isDefaultPrevented { get { return _defaultPrevented; } }

		public void PreventDefault()
		{
			_defaultPrevented = true;
		}
	}

	public class EventListener
	{
		readonly EventDispatcher _owner;
		EventCallback0 _callback0;
		EventCallback1 _callback1;
		EventCallback1 _capture; // the library's own handlers: run first, not removed by Clear()

		/// <summary>
		/// The type argument is ignored here; in FairyGUI the listener keeps it and dispatches
		/// through its owner under that name.
		/// </summary>
		public EventListener(EventDispatcher owner, string type)
		{
			_owner = owner;
		}

		public bool isEmpty { get { return _callback0 == null && _callback1 == null && _capture == null; } }

		public void Add(EventCallback1 callback)
		{
			_callback1 -= callback;
			_callback1 += callback;
		}

		internal void AddCallback0(EventCallback0 callback)
		{
			_callback0 -= callback;
			_callback0 += callback;
		}

		internal void AddCapture(EventCallback1 callback)
		{
			_capture -= callback;
			_capture += callback;
		}

		public void Remove(EventCallback1 callback)
		{
			_callback1 -= callback;
		}

		internal void RemoveCallback0(EventCallback0 callback)
		{
			_callback0 -= callback;
		}

		internal void RemoveCapture(EventCallback1 callback)
		{
			_capture -= callback;
		}

		public void Set(EventCallback1 callback)
		{
			Clear();
			if (callback != null)
				Add(callback);
		}

		public void Clear()
		{
			_callback0 = null;
			_callback1 = null;
		}

		public bool Call()
		{
			return Call(null);
		}

		// Returns true when a handler called PreventDefault.
		public bool Call(object data)
		{
			EventContext context = new EventContext();
			context.sender = _owner;
			context.data = data;
			if (_capture != null)
				_capture(context);
			if (_callback1 != null)
				_callback1(context);
			if (_callback0 != null)
				_callback0();
			return context.isDefaultPrevented;
		}
	}
}

// Add/Remove(EventCallback0) as extensions, so `onX.Add(delegate { ... })` binds EventCallback1 without CS0121;
// global, since many scripts use the listeners without `using FairyGUI`.
public static class EventListenerExtensions
{
	public static void Add(this FairyGUI.EventListener listener, FairyGUI.EventCallback0 callback)
	{
		listener.AddCallback0(callback);
	}

	public static void Remove(this FairyGUI.EventListener listener, FairyGUI.EventCallback0 callback)
	{
		listener.RemoveCallback0(callback);
	}
}
