// Stand-in for FairyGUI's widgets: GButton, GLabel, GProgressBar, the text fields, GImage, GGraph, GGroup, GLoader, GList.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
	public enum ButtonMode
	{
		Common,
		Check,
		Radio
	}

	public class GTextField : GObject
	{
		string _text = string.Empty;
		public Color color = Color.black;
		public Color strokeColor = Color.black;

		public override string text { get { return _text; } set { _text = value ?? string.Empty; } }
	}

	public class GRichTextField : GTextField
	{
	}

	public class GTextInput : GTextField
	{
		public EventListener onChanged { get; private set; }

		public GTextInput()
		{
			onChanged = new EventListener(this, "onChanged");
		}

		// What typing does: set the text, then fire onChanged.
		public void ReplaceText(string value)
		{
			text = value;
			onChanged.Call();
		}
	}

	public class GImage : GObject
	{
	}

	public class GGraph : GObject
	{
		public void SetNativeObject(DisplayObject obj)
		{
			displayObject = obj;
		}
	}

	public class GGroup : GObject
	{
	}

	public class GLoader : GObject
	{
		/// <summary>
		/// Setting url only stores it; FairyGUI's loader also loads and shows the resource it
		/// names.
		/// </summary>
		public string url;

		public override string icon { get { return url; } set { url = value; } }
	}

	// Title and icon go to the children named "title" and "icon" when there are any, as in FairyGUI
	// (where GLabel and GButton each have them; one base holds them here).
	public abstract class GTitledComponent : GComponent
	{
		string _title, _icon;

		public string title
		{
			get { GObject t = GetChild("title"); return t != null ? t.text : _title; }
			set { _title = value; GObject t = GetChild("title"); if (t != null) t.text = value; }
		}

		public override string text { get { return title; } set { title = value; } }

		public override string icon
		{
			get { GObject t = GetChild("icon"); return t != null ? t.icon : _icon; }
			set { _icon = value; GObject t = GetChild("icon"); if (t != null) t.icon = value; }
		}

		public Color titleColor
		{
			get { GTextField t = GetChild("title") as GTextField; return t != null ? t.color : Color.black; }
			set { GTextField t = GetChild("title") as GTextField; if (t != null) t.color = value; }
		}
	}

	public class GLabel : GTitledComponent
	{
	}

	public class GButton : GTitledComponent
	{
		bool _selected;
		Controller _relatedController;
		public ButtonMode mode;
		public string relatedPageId;
		public bool changeStateOnClick = true;

		public EventListener onChanged { get; private set; }

		public GButton()
		{
			onChanged = new EventListener(this, "onChanged");
			onClick.AddCapture(OnClickInternal);
		}

		// The "button" controller shows the state: page "down" when selected, "up" otherwise.
		public bool selected
		{
			get { return _selected; }
			set
			{
				if (mode == ButtonMode.Common || _selected == value)
					return;
				_selected = value;
				Controller c = GetController("button");
				if (c != null)
					c.selectedPage = value ? "down" : "up";
				if (value && _relatedController != null && relatedPageId != null)
					_relatedController.selectedPageId = relatedPageId;
			}
		}

		public Controller relatedController
		{
			get { return _relatedController; }
			set
			{
				if (_relatedController != null)
					_relatedController.onChanged.RemoveCapture(OnControllerChanged);
				_relatedController = value;
				if (value != null)
				{
					value.onChanged.AddCapture(OnControllerChanged);
					OnControllerChanged(null);
				}
			}
		}

		void OnControllerChanged(EventContext context)
		{
			if (relatedPageId != null)
				selected = _relatedController.selectedPageId == relatedPageId;
		}

		void OnClickInternal(EventContext context)
		{
			// This early return also skips the related-controller switch of a Common button, such
			// as one added to a GList; FairyGUI checks changeStateOnClick only for Check and Radio
			// buttons.
			if (!changeStateOnClick)
				return;
			if (mode == ButtonMode.Check)
			{
				selected = !_selected;
				onChanged.Call();
			}
			else if (mode == ButtonMode.Radio && !_selected)
			{
				selected = true;
				onChanged.Call();
			}
			else if (mode == ButtonMode.Common && _relatedController != null && relatedPageId != null)
				_relatedController.selectedPageId = relatedPageId;
		}
	}

	// The child "title" shows the percentage, as FairyGUI's default title type does.
	public class GProgressBar : GComponent
	{
		double _value, _max = 100;

		public double value { get { return _value; } set { _value = value; Update(); } }
		public double max { get { return _max; } set { _max = value; Update(); } }

		internal void Update()
		{
			GObject t = GetChild("title");
			if (t != null)
				t.text = (_max > 0 ? (int)Math.Floor(Math.Min(_value / _max, 1) * 100) : 0) + "%";
		}
	}

	// Items stack vertically; a virtual list keeps all its items (nothing is drawn, so nothing is recycled).
	public class GList : GComponent
	{
		public string defaultItem;
		public ListItemRenderer itemRenderer;
		public float lineGap;
		readonly Dictionary<string, Stack<GObject>> _pool = new Dictionary<string, Stack<GObject>>();

		public EventListener onClickItem { get; private set; }

		public GList()
		{
			onClickItem = new EventListener(this, "onClickItem");
			scrollPane = new ScrollPane(this);
		}

		public void SetVirtual()
		{
		}

		public GObject GetFromPool(string url = null)
		{
			if (string.IsNullOrEmpty(url))
				url = defaultItem;
			Stack<GObject> s;
			if (url != null && _pool.TryGetValue(url, out s) && s.Count > 0)
				return s.Pop();
			// With no URL and no defaultItem, or with an unknown URL, this throws through
			// CreateObjectFromURL; FairyGUI's pool returns null instead.
			return UIPackage.CreateObjectFromURL(url);
		}

		public void ReturnToPool(GObject obj)
		{
			string url = obj.resourceURL;
			if (url == null)
				return;
			Stack<GObject> s;
			if (!_pool.TryGetValue(url, out s))
				_pool[url] = s = new Stack<GObject>();
			s.Push(obj);
		}

		public GObject AddItemFromPool(string url = null)
		{
			return AddChild(GetFromPool(url));
		}

		public void RemoveChildToPool(GObject child)
		{
			RemoveChild(child);
			ReturnToPool(child);
		}

		public void RemoveChildrenToPool()
		{
			RemoveChildrenToPool(0, -1);
		}

		public void RemoveChildrenToPool(int beginIndex, int endIndex)
		{
			if (endIndex < 0 || endIndex >= _children.Count)
				endIndex = _children.Count - 1;
			for (int i = beginIndex; i <= endIndex; ++i)
				RemoveChildToPool(_children[beginIndex]);
		}

		public override GObject AddChildAt(GObject child, int index)
		{
			base.AddChildAt(child, index);
			if (child is GButton b)
			{
				b.selected = false;
				b.changeStateOnClick = false;
			}
			child.onClick.Add(OnClickItemInternal);
			Layout();
			return child;
		}

		public override GObject RemoveChildAt(int index, bool dispose = false)
		{
			GObject child = base.RemoveChildAt(index, dispose);
			child.onClick.Remove(OnClickItemInternal);
			Layout();
			return child;
		}

		void Layout()
		{
			float y = 0;
			foreach (GObject c in _children)
			{
				c.SetXY(c.x, y);
				y += c.height + lineGap;
			}
		}

		public int numItems
		{
			get { return _children.Count; }
			set
			{
				while (_children.Count > value)
					RemoveChildToPool(_children[_children.Count - 1]);
				while (_children.Count < value)
					AddItemFromPool();
				if (itemRenderer != null)
					for (int i = 0; i < value; i++)
						itemRenderer(i, _children[i]);
			}
		}

		public void RefreshVirtualList()
		{
			numItems = _children.Count;
		}

		void OnClickItemInternal(EventContext context)
		{
			GObject item = (GObject)context.sender;
			if (item is GButton b && !b.selected)
			{
				ClearSelection();
				b.selected = true;
			}
			onClickItem.Call(item);
		}

		public int selectedIndex
		{
			get
			{
				for (int i = 0; i < _children.Count; i++)
					if (_children[i] is GButton b && b.selected)
						return i;
				return -1;
			}
			set
			{
				if (value >= 0 && value < _children.Count)
					AddSelection(value, false);
				else
					ClearSelection();
			}
		}

		public void AddSelection(int index, bool scrollItToView)
		{
			ClearSelection();
			if (_children[index] is GButton b)
				b.selected = true;
			if (scrollItToView)
				ScrollToView(index);
		}

		public void ClearSelection()
		{
			foreach (GObject c in _children)
				if (c is GButton b)
					b.selected = false;
		}

		public void ResizeToFit(int itemCount, int minSize = 0)
		{
			float h = 0;
			for (int i = 0; i < itemCount && i < _children.Count; i++)
				h += _children[i].height + (i > 0 ? lineGap : 0);
			height = Math.Max(h, minSize);
		}

		public void ScrollToView(int index, bool ani = false, bool setFirst = false)
		{
			scrollPane.ScrollToView(_children[index], ani, setFirst);
		}

		public int GetFirstChildInView()
		{
			for (int i = 0; i < _children.Count; i++)
				if (IsChildInView(_children[i]))
					return i;
			return -1;
		}
	}
}
