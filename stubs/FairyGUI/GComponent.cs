// Stand-in for FairyGUI's GComponent, Controller, Transition and ScrollPane.
using System;
using System.Collections.Generic;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
	public class GComponent : GObject
	{
		internal readonly List<GObject> _children = new List<GObject>();
		internal readonly List<Controller> _controllers = new List<Controller>();
		internal readonly List<Transition> _transitions = new List<Transition>();

		public ScrollPane scrollPane { get; internal set; }
		public EventListener onDrop { get; private set; }

		public GComponent()
		{
			onDrop = new EventListener(this, "onDrop");
		}

		public int numChildren { get { return _children.Count; } }

		public GObject AddChild(GObject child)
		{
			return AddChildAt(child, _children.Count);
		}

		public virtual GObject AddChildAt(GObject child, int index)
		{
			if (child._parent == this)
			{
				SetChildIndex(child, index >= _children.Count ? _children.Count - 1 : index);
				return child;
			}
			child.RemoveFromParent();
			_children.Insert(index, child);
			child._parent = this;
			if (onStage)
				child.BroadcastStage(true);
			return child;
		}

		public GObject RemoveChild(GObject child, bool dispose = false)
		{
			int i = _children.IndexOf(child);
			return i < 0 ? child : RemoveChildAt(i, dispose);
		}

		public virtual GObject RemoveChildAt(int index, bool dispose = false)
		{
			GObject child = _children[index];
			bool wasOnStage = child.onStage;
			_children.RemoveAt(index);
			child._parent = null;
			if (wasOnStage)
				child.BroadcastStage(false);
			if (dispose)
				child.Dispose();
			return child;
		}

		public void RemoveChildren()
		{
			RemoveChildren(0, -1, false);
		}

		public void RemoveChildren(int beginIndex, int endIndex, bool dispose)
		{
			if (endIndex < 0 || endIndex >= _children.Count)
				endIndex = _children.Count - 1;
			for (int i = beginIndex; i <= endIndex; ++i)
				RemoveChildAt(beginIndex, dispose);
		}

		public GObject GetChildAt(int index)
		{
			return _children[index];
		}

		public GObject GetChild(string name)
		{
			foreach (GObject c in _children)
				if (c.name == name)
					return c;
			return null;
		}

		public GObject[] GetChildren()
		{
			return _children.ToArray();
		}

		public int GetChildIndex(GObject child)
		{
			return _children.IndexOf(child);
		}

		public void SetChildIndex(GObject child, int index)
		{
			// A non-child is silently ignored here, while FairyGUI's SetChildIndex throws
			// ArgumentException.
			if (_children.Remove(child))
				_children.Insert(Math.Max(0, Math.Min(index, _children.Count)), child);
		}

		public Controller GetController(string name)
		{
			return _controllers.Find(c => c.name == name);
		}

		public Controller GetControllerAt(int index)
		{
			return _controllers[index];
		}

		public Transition GetTransitionAt(int index)
		{
			return _transitions[index];
		}

		public bool IsChildInView(GObject child)
		{
			if (!child.visible)
				return false;
			if (scrollPane == null)
				return true;
			return child.y + child.height > scrollPane.posY && child.y < scrollPane.posY + height
				&& child.x + child.width > scrollPane.posX && child.x < scrollPane.posX + width;
		}

		internal override void BroadcastStage(bool added)
		{
			base.BroadcastStage(added);
			// leaving the stage stops the transitions without their callbacks, as FairyGUI does
			if (!added)
				foreach (Transition t in _transitions)
					t.Stop(true, false);
			foreach (GObject c in _children.ToArray())
				c.BroadcastStage(added);
		}

		// Called by the factory after the controllers, children and transitions are built; binders override it.
		public virtual void ConstructFromXML(XML xml)
		{
		}

		public override void Dispose()
		{
			foreach (Transition t in _transitions)
				t.Stop();
			foreach (GObject c in _children.ToArray())
				c.Dispose();
			base.Dispose();
		}
	}

	public class Controller : EventDispatcher
	{
		public string name;
		public GComponent parent { get; internal set; }
		internal readonly List<string> _pageNames = new List<string>();
		int _selectedIndex;

		public EventListener onChanged { get; private set; }

		public Controller()
		{
			onChanged = new EventListener(this, "onChanged");
		}

		public int pageCount { get { return _pageNames.Count; } }

		public int selectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				if (_selectedIndex == value)
					return;
				if (value < -1 || value >= _pageNames.Count)
					throw new IndexOutOfRangeException("controller " + name + " has no page " + value);
				// Only the index changes and onChanged fires here; FairyGUI also applies the new
				// page to the parent's children through their gears.
				_selectedIndex = value;
				onChanged.Call();
			}
		}

		public string selectedPage
		{
			get { return _selectedIndex < 0 ? null : _pageNames[_selectedIndex]; }
			set
			{
				int i = _pageNames.IndexOf(value);
				selectedIndex = i < 0 ? 0 : i;
			}
		}

		// Pages are identified by their index, as "0", "1", ...
		public string selectedPageId
		{
			get { return _selectedIndex < 0 ? null : _selectedIndex.ToString(); }
			// FairyGUI takes page ids from the package, so they need not equal the index as they
			// do here.
			set { selectedIndex = int.Parse(value); }
		}
	}

	// A transition is a named timeline of a known duration; playing it only takes that time.
	public class Transition
	{
		public string name;
		public float duration;
		bool _playing;
		PlayCompleteCallback _onComplete;

		public bool playing { get { return _playing; } }

		public void Play()
		{
			Play(null);
		}

		public void Play(PlayCompleteCallback onComplete)
		{
			Stop(true, true);
			_playing = true;
			_onComplete = onComplete;
			Timers.inst.Add(duration, 1, OnEnd);
		}

		public void Stop()
		{
			Stop(true, false);
		}

		/// <summary>
		/// setToComplete is ignored here; FairyGUI moves the animated objects to their final
		/// keyframe values when it is true.
		/// </summary>
		public void Stop(bool setToComplete, bool processCallback)
		{
			if (!_playing)
				return;
			_playing = false;
			Timers.inst.Remove(OnEnd);
			PlayCompleteCallback func = _onComplete;
			_onComplete = null;
			if (processCallback && func != null)
				func();
		}

		void OnEnd(object param)
		{
			_playing = false;
			PlayCompleteCallback func = _onComplete;
			_onComplete = null;
			if (func != null)
				func();
		}
	}

	public class ScrollPane : EventDispatcher
	{
		readonly GComponent _owner;
		float _posX, _posY;

		public EventListener onScroll { get; private set; }
		public EventListener onScrollEnd { get; private set; }

		public ScrollPane(GComponent owner)
		{
			_owner = owner;
			onScroll = new EventListener(this, "onScroll");
			onScrollEnd = new EventListener(this, "onScrollEnd");
		}

		public float viewWidth { get { return _owner.width; } }
		public float viewHeight { get { return _owner.height; } }

		public float contentWidth
		{
			get
			{
				float w = 0;
				foreach (GObject c in _owner._children)
					w = Math.Max(w, c.x + c.width);
				return w;
			}
		}

		public float contentHeight
		{
			get
			{
				float h = 0;
				foreach (GObject c in _owner._children)
					h = Math.Max(h, c.y + c.height);
				return h;
			}
		}

		public float posX { get { return _posX; } set { SetPosX(value, false); } }
		public float posY { get { return _posY; } set { SetPosY(value, false); } }

		/// <summary>
		/// ani is ignored and the move is instant here; FairyGUI can tween the scroll.
		/// </summary>
		public void SetPosX(float value, bool ani)
		{
			SetPos(Clamp(value, contentWidth - viewWidth), _posY);
		}

		public void SetPosY(float value, bool ani)
		{
			SetPos(_posX, Clamp(value, contentHeight - viewHeight));
		}

		static float Clamp(float v, float max)
		{
			return Math.Max(0, Math.Min(v, Math.Max(0, max)));
		}

		void SetPos(float px, float py)
		{
			if (px == _posX && py == _posY)
				return;
			_posX = px;
			_posY = py;
			onScroll.Call();
			onScrollEnd.Call();
		}

		// Scrolls the least needed to show the rect (or puts it first).
		public void ScrollToView(GObject obj, bool ani = false, bool setFirst = false)
		{
			// Only the vertical axis is handled here; FairyGUI's ScrollToView also scrolls
			// horizontally.
			float top = obj.y, bottom = obj.y + obj.height;
			if (setFirst || top < _posY)
				SetPosY(top, ani);
			else if (bottom > _posY + viewHeight)
				SetPosY(bottom - viewHeight, ani);
		}
	}
}
