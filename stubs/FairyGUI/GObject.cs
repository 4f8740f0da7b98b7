// Stand-in for FairyGUI's GObject and display objects (DisplayObject, Container, GoWrapper), headless: positions and sizes are plain numbers.
using UnityEngine;

namespace FairyGUI
{
	public class DisplayObject
	{
		protected GameObject _gameObject;
		internal GObject gOwner;

		// Created on first use, kept across scene loads like FairyGUI's stage objects.
		public GameObject gameObject
		{
			get
			{
				if (_gameObject is null)
				{
					_gameObject = new GameObject(gOwner != null ? gOwner.name : "DisplayObject");
					Object.DontDestroyOnLoad(_gameObject);
				}
				return _gameObject;
			}
		}

		internal void Destroy()
		{
			if (!(_gameObject is null))
				Object.Destroy(_gameObject);
		}

		public Vector3 position
		{
			get { return gOwner != null ? new Vector3(gOwner.x, -gOwner.y, 0) : Vector3.zero; }
		}
	}

	public class Container : DisplayObject
	{
		Camera _camera;

		public Camera GetRenderCamera()
		{
			if (_camera == null)
			{
				GameObject go = new GameObject("Stage Camera");
				Object.DontDestroyOnLoad(go);
				_camera = go.AddComponent<Camera>();
			}
			return _camera;
		}
	}

	public class GoWrapper : DisplayObject
	{
		public GoWrapper(GameObject go)
		{
			_gameObject = go;
		}

		public GameObject wrapTarget { get { return _gameObject; } }
	}

	public class GObject : EventDispatcher
	{
		static int _gInstanceCounter;

		public string id;
		public string name = string.Empty;
		public object data;
		public PackageItem packageItem;
		public bool touchable = true;
		public bool grayed;
		public bool draggable;
		public float rotation;
		public IFilter filter;

		float _x, _y, _width, _height, _scaleX = 1, _scaleY = 1, _pivotX, _pivotY;
		bool _visible = true, _pivotAsAnchor;
		internal GComponent _parent;
		DisplayObject _displayObject;

		public EventListener onClick { get; private set; }
		public EventListener onTouchBegin { get; private set; }
		public EventListener onTouchEnd { get; private set; }
		public EventListener onAddedToStage { get; private set; }
		public EventListener onRemovedFromStage { get; private set; }
		public EventListener onDragStart { get; private set; }
		public EventListener onDragMove { get; private set; }
		public EventListener onDragEnd { get; private set; }

		public GObject()
		{
			id = "_n" + _gInstanceCounter++;
			onClick = new EventListener(this, "onClick");
			onTouchBegin = new EventListener(this, "onTouchBegin");
			onTouchEnd = new EventListener(this, "onTouchEnd");
			onAddedToStage = new EventListener(this, "onAddedToStage");
			onRemovedFromStage = new EventListener(this, "onRemovedFromStage");
			onDragStart = new EventListener(this, "onDragStart");
			onDragMove = new EventListener(this, "onDragMove");
			onDragEnd = new EventListener(this, "onDragEnd");
		}

		public GComponent parent { get { return _parent; } }
		public string resourceURL { get { return packageItem != null ? "ui://" + packageItem.owner.id + packageItem.id : null; } }

		public DisplayObject displayObject
		{
			get
			{
				if (_displayObject == null)
					_displayObject = new DisplayObject { gOwner = this };
				return _displayObject;
			}
			internal set { _displayObject = value; value.gOwner = this; }
		}

		// a display gear: shown only while gearController is on one of gearPages
		internal Controller gearController;
		internal int[] gearPages;

		public bool visible
		{
			get { return _visible && (gearController == null || System.Array.IndexOf(gearPages, gearController.selectedIndex) >= 0); }
			set { _visible = value; }
		}

		public bool onStage
		{
			get
			{
				GObject p = this;
				while (p._parent != null)
					p = p._parent;
				return p is GRoot;
			}
		}

		public float x { get { return _x; } set { SetXY(value, _y); } }
		public float y { get { return _y; } set { SetXY(_x, value); } }
		public Vector2 xy { get { return new Vector2(_x, _y); } set { SetXY(value.x, value.y); } }
		public Vector3 position { get { return new Vector3(_x, _y, 0); } set { SetXY(value.x, value.y); } }

		public virtual void SetXY(float xv, float yv)
		{
			if (_pivotAsAnchor)
			{
				xv -= _pivotX * _width;
				yv -= _pivotY * _height;
			}
			_x = xv;
			_y = yv;
		}

		public float width { get { return _width; } set { SetSize(value, _height); } }
		public float height { get { return _height; } set { SetSize(_width, value); } }
		public Vector2 size { get { return new Vector2(_width, _height); } set { SetSize(value.x, value.y); } }

		public virtual void SetSize(float wv, float hv)
		{
			_width = wv < 0 ? 0 : wv;
			_height = hv < 0 ? 0 : hv;
		}

		/// <summary>
		/// Scale is only stored here, where it feeds LocalToGlobal and GlobalToLocal; FairyGUI's
		/// SetScale also scales the display object.
		/// </summary>
		public void SetScale(float wv, float hv)
		{
			_scaleX = wv;
			_scaleY = hv;
		}

		public void SetPivot(float xv, float yv, bool asAnchor = false)
		{
			_pivotX = xv;
			_pivotY = yv;
			_pivotAsAnchor = asAnchor;
		}

		public virtual string text { get { return null; } set { } }
		public virtual string icon { get { return null; } set { } }

		public GComponent asCom { get { return this as GComponent; } }

		// Global = screen point; the root scales the design area by GRoot.contentScaleFactor.
		public Vector2 LocalToGlobal(Vector2 pt)
		{
			GObject p = this;
			while (p != null && !(p is GRoot))
			{
				pt = new Vector2(pt.x * p._scaleX + p._x, pt.y * p._scaleY + p._y);
				p = p._parent;
			}
			return pt * GRoot.contentScaleFactor;
		}

		public Vector2 GlobalToLocal(Vector2 pt)
		{
			pt = pt * (1 / GRoot.contentScaleFactor);
			return this is GRoot ? pt : FromRoot(pt, this);
		}

		static Vector2 FromRoot(Vector2 pt, GObject o)
		{
			if (o == null || o is GRoot)
				return pt;
			pt = FromRoot(pt, o._parent);
			return new Vector2((pt.x - o._x) / o._scaleX, (pt.y - o._y) / o._scaleY);
		}

		public Vector2 LocalToRoot(Vector2 pt, GRoot r)
		{
			return (r != null ? r : GRoot.inst).GlobalToLocal(LocalToGlobal(pt));
		}

		// Set from StartDrag to StopDrag.
		public bool dragging { get; private set; }

		/// <summary>
		/// The touch id is ignored and only the dragging flag changes; FairyGUI's StartDrag also
		/// makes the object follow that touch until the drag ends.
		/// </summary>
		public void StartDrag(int touchId = -1)
		{
			dragging = true;
		}

		public void StopDrag()
		{
			dragging = false;
		}

		public void RemoveFromParent()
		{
			if (_parent != null)
				_parent.RemoveChild(this);
		}

		internal virtual void BroadcastStage(bool added)
		{
			(added ? onAddedToStage : onRemovedFromStage).Call();
		}

		public virtual void Dispose()
		{
			RemoveFromParent();
			if (_displayObject != null)
				_displayObject.Destroy();
		}
	}
}
