// Stand-in for FairyGUI's UIPackage, PackageItem and UIObjectFactory. A package is a plain-text description
// (Resources/<path>.txt), not FairyGUI's binary; one item per line, words split by spaces, '#' starts a comment:
//   package <name> <id>
//   image <name> <itemId>                          a blank image/icon (for GetItemURL / loaders)
//   component <name> <itemId> <base> [size=w,h] [mode=Check|Radio] [opaque] [scroll]
//       base: Component, Button, Label, ProgressBar
//   then, for that component, in binder index order per kind:
//   controller <name> <pageCount | page,page,...>
//   child <type> <name> [size=w,h] [xy=x,y] [item=<component>] [items=<component>,...] [ctrl=<controller> page=<index>] [show=<controller>:<pages>] [text=<rest of line>]
//       type: image, graph, text, richtext, input, group, loader, list, or a component name ("Pkg/Name" for another package)
//       item = a list's default item; items = the list's preset items; ctrl/page = a button's related controller page
//       show=<controller>:<page>,... = the child is shown only on those pages (FairyGUI's display gear)
//   transition <name> <seconds>
// A string table (SetStringsSource) replaces a child's text by key "<component itemId>-<child name>",
// for packages added after it, as FairyGUI does.
using System;
using System.Collections.Generic;
using System.Globalization;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
	public class PackageItem
	{
		public UIPackage owner;
		public string id;
		public string name;
		public string type; // "image" or "component"
		internal string baseType;
		internal Vector2 size;
		internal ButtonMode mode;
		internal bool scroll;
		internal readonly List<KeyValuePair<string, string[]>> controllers = new List<KeyValuePair<string, string[]>>();
		internal readonly List<ChildDef> children = new List<ChildDef>();
		internal readonly List<KeyValuePair<string, float>> transitions = new List<KeyValuePair<string, float>>();
	}

	class ChildDef
	{
		public string type, name, text, item, ctrl, page, show;
		public string[] items;
		public Vector2? size, xy;
	}

	public class UIPackage
	{
		static readonly Dictionary<string, UIPackage> _byId = new Dictionary<string, UIPackage>();
		static readonly Dictionary<string, UIPackage> _byName = new Dictionary<string, UIPackage>();
		static Dictionary<string, string> _strings;

		public string id { get; private set; }
		public string name { get; private set; }
		readonly Dictionary<string, PackageItem> _itemsById = new Dictionary<string, PackageItem>();
		readonly Dictionary<string, PackageItem> _itemsByName = new Dictionary<string, PackageItem>();

		internal static void Reset()
		{
			_byId.Clear();
			_byName.Clear();
			_strings = null;
		}

		public static UIPackage AddPackage(string descFilePath)
		{
			FairyStatics.Hook();
			TextAsset asset = Resources.Load<TextAsset>(descFilePath);
			if (asset == null)
				throw new Exception("FairyGUI: package description not found: " + descFilePath);
			UIPackage pkg = Parse(asset.text, descFilePath);
			UIPackage old;
			if (_byName.TryGetValue(pkg.name, out old))
				return old;
			_byId[pkg.id] = pkg;
			_byName[pkg.name] = pkg;
			return pkg;
		}

		public static UIPackage GetById(string id)
		{
			UIPackage p;
			return _byId.TryGetValue(id, out p) ? p : null;
		}

		public static UIPackage GetByName(string name)
		{
			UIPackage p;
			return _byName.TryGetValue(name, out p) ? p : null;
		}

		public static void SetStringsSource(XML source)
		{
			FairyStatics.Hook();
			_strings = new Dictionary<string, string>();
			foreach (XML e in source.Elements("string"))
				_strings[e.GetAttribute("name")] = e.text;
		}

		public static string GetItemURL(string pkgName, string resName)
		{
			UIPackage pkg = GetByName(pkgName);
			PackageItem pi = pkg != null ? pkg.GetItemByName(resName) : null;
			return pi != null ? "ui://" + pkg.id + pi.id : null;
		}

		public static PackageItem GetItemByURL(string url)
		{
			if (url == null || !url.StartsWith("ui://") || url.Length < 13)
				return null;
			UIPackage pkg = GetById(url.Substring(5, 8));
			return pkg != null ? pkg.GetItem(url.Substring(13)) : null;
		}

		public PackageItem GetItem(string itemId)
		{
			PackageItem pi;
			return _itemsById.TryGetValue(itemId, out pi) ? pi : null;
		}

		public PackageItem GetItemByName(string itemName)
		{
			PackageItem pi;
			return _itemsByName.TryGetValue(itemName, out pi) ? pi : null;
		}

		public static GObject CreateObject(string pkgName, string resName)
		{
			UIPackage pkg = GetByName(pkgName);
			PackageItem pi = pkg != null ? pkg.GetItemByName(resName) : null;
			// A missing package or item throws here; FairyGUI's CreateObject logs an error and
			// returns null.
			if (pi == null)
				throw new Exception("FairyGUI: resource not found: " + pkgName + "/" + resName);
			return UIObjectFactory.Create(pi);
		}

		public static GObject CreateObjectFromURL(string url)
		{
			PackageItem pi = GetItemByURL(url);
			// Throws on an unknown URL, where FairyGUI returns null.
			if (pi == null)
				throw new Exception("FairyGUI: resource not found: " + url);
			return UIObjectFactory.Create(pi);
		}

		static UIPackage Parse(string desc, string path)
		{
			UIPackage pkg = new UIPackage();
			PackageItem cur = null;
			int lineNo = 0;
			foreach (string raw in desc.Split('\n'))
			{
				lineNo++;
				string line = raw.Trim();
				if (line.Length == 0 || line[0] == '#')
					continue;
				string text = null;
				int ti = line.IndexOf(" text=", StringComparison.Ordinal);
				if (ti >= 0)
				{
					text = line.Substring(ti + 6);
					line = line.Substring(0, ti);
				}
				string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				try
				{
					switch (w[0])
					{
						case "package":
							pkg.name = w[1];
							pkg.id = w[2];
							break;
						case "image":
						case "component":
							cur = new PackageItem { owner = pkg, type = w[0], name = w[1], id = w[2], baseType = w.Length > 3 ? w[3] : null };
							for (int i = 4; i < w.Length; i++)
							{
								if (w[i].StartsWith("size="))
									cur.size = ParseVec(w[i].Substring(5));
								else if (w[i].StartsWith("mode="))
									cur.mode = (ButtonMode)Enum.Parse(typeof(ButtonMode), w[i].Substring(5));
								else if (w[i] == "scroll")
									cur.scroll = true;
								else if (w[i] != "opaque") // FairyGUI's hit-test flag: nothing here is hit-tested
									throw new FormatException(w[i]);
							}
							pkg._itemsById.Add(cur.id, cur);
							pkg._itemsByName.Add(cur.name, cur);
							break;
						case "controller":
							int count;
							cur.controllers.Add(new KeyValuePair<string, string[]>(w[1],
								int.TryParse(w[2], out count) ? new string[count] : w[2].Split(',')));
							break;
						case "child":
							ChildDef c = new ChildDef { type = w[1], name = w[2] };
							if (text != null)
							{
								string key = cur.id + "-" + c.name, s;
								c.text = _strings != null && _strings.TryGetValue(key, out s) ? s : text;
							}
							for (int i = 3; i < w.Length; i++)
							{
								int eq = w[i].IndexOf('=');
								string k = w[i].Substring(0, eq), v = w[i].Substring(eq + 1);
								if (k == "size") c.size = ParseVec(v);
								else if (k == "xy") c.xy = ParseVec(v);
								else if (k == "item") c.item = v;
								else if (k == "items") c.items = v.Split(',');
								else if (k == "ctrl") c.ctrl = v;
								else if (k == "page") c.page = v;
								else if (k == "show") c.show = v;
								else throw new FormatException(w[i]);
							}
							cur.children.Add(c);
							break;
						case "transition":
							cur.transitions.Add(new KeyValuePair<string, float>(w[1], float.Parse(w[2], CultureInfo.InvariantCulture)));
							break;
						default:
							throw new FormatException(w[0]);
					}
				}
				catch (Exception e)
				{
					throw new FormatException("FairyGUI: " + path + " line " + lineNo + ": " + raw.Trim(), e);
				}
			}
			return pkg;
		}

		static Vector2 ParseVec(string s)
		{
			string[] p = s.Split(',');
			return new Vector2(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture));
		}

		// "Name" in this package or "Pkg/Name".
		internal PackageItem Resolve(string name)
		{
			int slash = name.IndexOf('/');
			PackageItem pi = slash < 0 ? GetItemByName(name) : GetByName(name.Substring(0, slash))?.GetItemByName(name.Substring(slash + 1));
			if (pi == null)
				throw new Exception("FairyGUI: package " + this.name + " refers to missing " + name);
			return pi;
		}
	}

	public static class UIObjectFactory
	{
		static readonly Dictionary<string, Type> _extensions = new Dictionary<string, Type>();

		internal static void Reset()
		{
			_extensions.Clear();
		}

		public static void SetPackageItemExtension(string url, Type type)
		{
			FairyStatics.Hook();
			_extensions[url] = type;
		}

		public static GObject NewObject(PackageItem pi)
		{
			if (pi.type == "image")
				return new GImage();
			Type t;
			if (_extensions.TryGetValue("ui://" + pi.owner.id + pi.id, out t))
				return (GObject)Activator.CreateInstance(t);
			switch (pi.baseType)
			{
				case "Button": return new GButton();
				case "Label": return new GLabel();
				case "ProgressBar": return new GProgressBar();
				case "Component": return new GComponent();
				default: throw new Exception("FairyGUI: unknown base type " + pi.baseType + " of " + pi.name);
			}
		}

		// Builds controllers, children and transitions in description order, then calls ConstructFromXML.
		internal static GObject Create(PackageItem pi)
		{
			GObject obj = NewObject(pi);
			obj.packageItem = pi;
			obj.name = pi.name;
			// An item with no size= on its line comes out 0 by 0, images included; FairyGUI sizes
			// an image to its source.
			obj.SetSize(pi.size.x, pi.size.y);
			GComponent com = obj as GComponent;
			if (com == null)
				return obj;
			if (pi.scroll && com.scrollPane == null)
				com.scrollPane = new ScrollPane(com);
			foreach (KeyValuePair<string, string[]> cd in pi.controllers)
			{
				Controller c = new Controller { name = cd.Key, parent = com };
				foreach (string page in cd.Value)
					c._pageNames.Add(page ?? string.Empty);
				if (c.pageCount == 0)
					c.selectedIndex = -1;
				com._controllers.Add(c);
			}
			foreach (ChildDef d in pi.children)
			{
				GObject child = NewChild(pi.owner, d);
				child.name = d.name;
				if (d.size.HasValue)
					child.SetSize(d.size.Value.x, d.size.Value.y);
				if (d.xy.HasValue)
					child.SetXY(d.xy.Value.x, d.xy.Value.y);
				if (d.item != null)
				{
					PackageItem item = pi.owner.Resolve(d.item);
					((GList)child).defaultItem = "ui://" + item.owner.id + item.id;
				}
				if (d.items != null)
					foreach (string n in d.items)
						((GList)child).AddChild(Create(pi.owner.Resolve(n)));
				com.AddChild(child);
			}
			if (com is GButton btn)
			{
				btn.mode = pi.mode;
				Controller bc = btn.GetController("button");
				if (bc != null && bc.pageCount > 0)
					bc.selectedIndex = 0;
			}
			foreach (KeyValuePair<string, float> td in pi.transitions)
				com._transitions.Add(new Transition { name = td.Key, duration = td.Value });
			for (int i = 0; i < pi.children.Count; i++)
			{
				ChildDef d = pi.children[i];
				GObject child = com._children[i];
				if (d.text != null)
					child.text = d.text;
				if (d.ctrl != null && child is GButton b)
				{
					b.relatedPageId = d.page;
					b.relatedController = com.GetController(d.ctrl);
				}
				if (d.show != null)
				{
					string[] gear = d.show.Split(':');
					child.gearController = com.GetController(gear[0]);
					// Pages are matched by index against selectedIndex (show=tabs:0,2 shows the
					// child on pages 0 and 2); FairyGUI's display gear matches page ids.
					child.gearPages = Array.ConvertAll(gear[1].Split(','), int.Parse);
				}
			}
			if (com is GProgressBar bar)
				bar.Update();
			com.ConstructFromXML(new XML("<component name=\"" + pi.name + "\" id=\"" + pi.id + "\"/>"));
			return com;
		}

		static GObject NewChild(UIPackage pkg, ChildDef d)
		{
			switch (d.type)
			{
				case "image": return new GImage();
				case "graph": return new GGraph();
				case "text": return new GTextField();
				case "richtext": return new GRichTextField();
				case "input": return new GTextInput();
				case "group": return new GGroup();
				case "loader": return new GLoader();
				case "list": return new GList();
				default: return Create(pkg.Resolve(d.type));
			}
		}
	}
}
