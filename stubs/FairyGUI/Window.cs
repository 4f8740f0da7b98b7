// Stand-in for FairyGUI's Window, GRoot, Stage and Timers (ticked each frame by a hidden MonoBehaviour).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
	public class Window : GComponent
	{
		GComponent _contentPane;
		GObject _closeButton;
		bool _inited;

		public Window()
		{
			onAddedToStage.AddCapture(OnAddedInternal);
			onRemovedFromStage.AddCapture(OnRemovedInternal);
		}

		// A child "frame" of the content pane with a child "closeButton" gets that button wired to Hide().
		public GComponent contentPane
		{
			get { return _contentPane; }
			set
			{
				if (_contentPane == value)
					return;
				if (_contentPane != null)
					RemoveChild(_contentPane);
				_contentPane = value;
				if (value == null)
					return;
				AddChild(value);
				SetSize(value.width, value.height);
				frame = value.GetChild("frame") as GComponent;
				if (frame != null)
					closeButton = frame.GetChild("closeButton");
			}
		}

		public GComponent frame { get; private set; }

		public GObject closeButton
		{
			get { return _closeButton; }
			set
			{
				if (_closeButton != null)
					_closeButton.onClick.RemoveCapture(CloseEventHandler);
				_closeButton = value;
				if (value != null)
					value.onClick.AddCapture(CloseEventHandler);
			}
		}

		void CloseEventHandler(EventContext context)
		{
			Hide();
		}

		public bool isShowing { get { return parent != null; } }

		public void Show()
		{
			GRoot.inst.ShowWindow(this);
		}

		public void Hide()
		{
			if (isShowing)
				DoHideAnimation();
		}

		public void HideImmediately()
		{
			GRoot.inst.HideWindowImmediately(this);
		}

		public void Init()
		{
			if (_inited)
				return;
			_inited = true;
			OnInit();
			if (isShowing)
				DoShowAnimation();
		}

		protected virtual void OnInit()
		{
		}

		protected virtual void OnShown()
		{
		}

		protected virtual void OnHide()
		{
		}

		protected virtual void DoShowAnimation()
		{
			OnShown();
		}

		protected virtual void DoHideAnimation()
		{
			HideImmediately();
		}

		void OnAddedInternal(EventContext context)
		{
			if (!_inited)
				Init();
			else
				DoShowAnimation();
		}

		void OnRemovedInternal(EventContext context)
		{
			OnHide();
		}
	}

	public class GRoot : GComponent
	{
		static GRoot _inst;
		public static float contentScaleFactor = 1;

		public static GRoot inst
		{
			get
			{
				if (_inst == null)
				{
					FairyStatics.Hook();
					_inst = new GRoot();
					_inst.name = "GRoot";
					_inst.SetSize(Screen.width, Screen.height);
				}
				return _inst;
			}
		}

		internal static void Reset()
		{
			_inst = null;
			contentScaleFactor = 1;
		}

		// The design area is scaled to fit the screen; the root then measures the screen in design units.
		public void SetContentScaleFactor(int designResolutionX, int designResolutionY)
		{
			contentScaleFactor = Math.Min((float)Screen.width / designResolutionX, (float)Screen.height / designResolutionY);
			SetSize(Screen.width / contentScaleFactor, Screen.height / contentScaleFactor);
		}

		public GObject touchTarget { get { return Stage.inst.touchTarget; } }

		public void ShowWindow(Window win)
		{
			AddChild(win);
			if (win.x > width)
				win.x = width - win.width;
			else if (win.x + win.width < 0)
				win.x = 0;
			if (win.y > height)
				win.y = height - win.height;
			else if (win.y + win.height < 0)
				win.y = 0;
		}

		public void HideWindowImmediately(Window win)
		{
			if (win.parent == this)
				RemoveChild(win);
		}

		public Vector2 GetPoupPosition(GObject popup, GObject target, object downward)
		{
			Vector2 pos, size = Vector2.zero;
			if (target != null)
			{
				pos = target.LocalToRoot(Vector2.zero, this);
				size = target.LocalToRoot(target.size, this) - pos;
			}
			else
				pos = GlobalToLocal(Stage.inst.touchPosition);
			float xx = pos.x;
			if (xx + popup.width > width)
				xx = xx + size.x - popup.width;
			float yy = pos.y + size.y;
			if ((downward == null && yy + popup.height > height) || (downward is bool down && !down))
			{
				yy = pos.y - popup.height - 1;
				if (yy < 0)
				{
					yy = 0;
					xx += size.x / 2;
				}
			}
			return new Vector2((float)Math.Round(xx), (float)Math.Round(yy));
		}
	}

	public class Stage : Container
	{
		static Stage _inst;

		public static Stage inst
		{
			get
			{
				if (_inst == null)
				{
					FairyStatics.Hook();
					_inst = new Stage();
				}
				return _inst;
			}
		}

		internal static void Reset()
		{
			_inst = null;
		}

		public static bool isTouchOnUI { get { return _inst != null && _inst.touchTarget != null; } }

		public GObject touchTarget { get; private set; }
		public Vector2 touchPosition { get; private set; }

		public void EnableSound()
		{
		}

		public void DisableSound()
		{
		}

		// A touch on an object at its screen point (nothing is drawn to hit, so the caller names the object the
		// input system would hit): the object and its parents get onTouchBegin, or onTouchEnd and then onClick
		// when the touch ends on the object it began on.
		GObject _downTarget;

		public void Touch(GObject target, bool down)
		{
			touchPosition = target.LocalToGlobal(target.size / 2);
			touchTarget = target;
			for (GObject o = target; o != null; o = o.parent)
				(down ? o.onTouchBegin : o.onTouchEnd).Call();
			if (down)
				_downTarget = target;
			else
			{
				if (_downTarget == target)
					for (GObject o = target; o != null && !(o is GRoot); o = o.parent)
						o.onClick.Call();
				_downTarget = null;
				touchTarget = null;
			}
		}

		// The touch moves onto an object: the draggable object it began on (or its nearest draggable parent)
		// starts its drag, as FairyGUI's does once the touch moves: onDragStart with the touch id, then
		// StartDrag unless a handler prevented it.
		public void TouchMove(GObject target)
		{
			touchPosition = target.LocalToGlobal(target.size / 2);
			touchTarget = target;
			for (GObject o = _downTarget; o != null; o = o.parent)
				if (o.draggable)
				{
					if (!o.dragging && !o.onDragStart.Call(0))
						o.StartDrag(0);
					break;
				}
		}
	}

	public class Timers
	{
		class TimerItem
		{
			public float interval;
			public int repeat;
			public TimerCallback callback;
			public object param;
			public float elapsed;
			public bool deleted;
		}

		internal class Engine : MonoBehaviour
		{
			void Update()
			{
				if (_inst != null && _inst._engine == this)
					_inst.Update(Time.unscaledDeltaTime); // FairyGUI timers ignore Time.timeScale
			}
		}

		static Timers _inst;
		readonly List<TimerItem> _items = new List<TimerItem>();
		Engine _engine;

		// True while a timer with a finite repeat count is pending (the host runs frames until it isn't).
		static readonly Func<bool> _busyProbe = () => _inst != null && _inst._items.Exists(t => !t.deleted && t.repeat > 0);

		public static Timers inst
		{
			get
			{
				if (_inst == null)
				{
					FairyStatics.Hook();
					_inst = new Timers();
					GameObject go = new GameObject("[FairyGUI.Timers]");
					UnityEngine.Object.DontDestroyOnLoad(go);
					_inst._engine = go.AddComponent<Engine>();
					if (!UnityHost.busyChecks.Contains(_busyProbe))
						UnityHost.busyChecks.Add(_busyProbe);
				}
				return _inst;
			}
		}

		internal static void Reset()
		{
			_inst = null;
		}

		// repeat 0 = forever. Adding a callback that is already there updates it.
		public void Add(float interval, int repeat, TimerCallback callback, object callbackParam = null)
		{
			TimerItem t = _items.Find(i => i.callback == callback && !i.deleted);
			if (t == null)
			{
				t = new TimerItem { callback = callback };
				_items.Add(t);
			}
			t.interval = interval;
			t.repeat = repeat;
			t.param = callbackParam;
			t.elapsed = 0;
		}

		public void CallLater(TimerCallback callback, object callbackParam = null)
		{
			Add(0.001f, 1, callback, callbackParam);
		}

		public void Remove(TimerCallback callback)
		{
			foreach (TimerItem t in _items)
				if (t.callback == callback)
					t.deleted = true;
		}

		public void Update(float deltaTime)
		{
			foreach (TimerItem t in _items.ToArray())
			{
				if (t.deleted)
					continue;
				t.elapsed += deltaTime;
				if (t.elapsed < t.interval)
					continue;
				t.elapsed -= t.interval;
				if (t.elapsed < 0 || t.elapsed > 0.03f)
					t.elapsed = 0;
				if (t.repeat > 0 && --t.repeat == 0)
					t.deleted = true;
				t.callback(t.param);
			}
			_items.RemoveAll(i => i.deleted);
		}
	}

	// Clears FairyGUI's statics when the host resets the game.
	static class FairyStatics
	{
		internal static void Hook()
		{
			UnityHost.onReset -= Reset;
			UnityHost.onReset += Reset;
		}

		static void Reset()
		{
			GRoot.Reset();
			Stage.Reset();
			Timers.Reset();
			UIPackage.Reset();
			UIObjectFactory.Reset();
		}
	}
}
