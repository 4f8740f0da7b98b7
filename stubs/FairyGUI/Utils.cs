// Stand-in for FairyGUI.Utils (XML, ToolSet) and FairyGUI's filters (IFilter, ColorFilter).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using UnityEngine;

namespace FairyGUI.Utils
{
	public class XML
	{
		readonly XElement _e;

		public XML(string text)
		{
			_e = XElement.Parse(text);
		}

		XML(XElement e)
		{
			_e = e;
		}

		public string name { get { return _e.Name.LocalName; } }
		public string text { get { return _e.Value; } }

		public string GetAttribute(string attrName, string defValue = null)
		{
			XAttribute a = _e.Attribute(attrName);
			return a != null ? a.Value : defValue;
		}

		public List<XML> Elements(string selector = null)
		{
			List<XML> list = new List<XML>();
			foreach (XElement c in _e.Elements())
				if (selector == null || c.Name.LocalName == selector)
					list.Add(new XML(c));
			return list;
		}
	}

	public static class ToolSet
	{
		// "#RRGGBB" or "#AARRGGBB"
		public static Color ConvertFromHtmlColor(string str)
		{
			if (string.IsNullOrEmpty(str) || str.Length < 7 || str[0] != '#')
				return Color.black;
			uint v = uint.Parse(str.Substring(1), NumberStyles.HexNumber);
			float a = str.Length == 9 ? ((v >> 24) & 0xff) / 255f : 1f;
			return new Color(((v >> 16) & 0xff) / 255f, ((v >> 8) & 0xff) / 255f, (v & 0xff) / 255f, a);
		}
	}
}

namespace FairyGUI
{
	/// <summary>
	/// Has no members in this stub, unlike FairyGUI's IFilter, which carries a target display
	/// object plus Update and Dispose.
	/// </summary>
	public interface IFilter
	{
	}

	// Keeps FairyGUI's 4x5 colour matrix; adjustments concatenate as in FairyGUI.
	public class ColorFilter : IFilter
	{
		/// <summary>
		/// The matrix is only stored here; FairyGUI's ColorFilter also applies it to its target
		/// when drawing, which this stub never does.
		/// </summary>
		public readonly float[] matrix = new float[20];

		public ColorFilter()
		{
			Reset();
		}

		public void Reset()
		{
			Array.Clear(matrix, 0, 20);
			matrix[0] = matrix[6] = matrix[12] = matrix[18] = 1;
		}

		// sat in -1..1: -1 is grey, 0 leaves the colours.
		public void AdjustSaturation(float sat)
		{
			float s = sat + 1, i = 1 - s, r = i * 0.299f, g = i * 0.587f, b = i * 0.114f;
			Concat(new float[] { r + s, g, b, 0, 0, r, g + s, b, 0, 0, r, g, b + s, 0, 0, 0, 0, 0, 1, 0 });
		}

		void Concat(float[] m)
		{
			float[] t = new float[20];
			for (int y = 0; y < 4; y++)
				for (int x = 0; x < 5; x++)
					t[y * 5 + x] = m[y * 5] * matrix[x] + m[y * 5 + 1] * matrix[x + 5] + m[y * 5 + 2] * matrix[x + 10]
						+ m[y * 5 + 3] * matrix[x + 15] + (x == 4 ? m[y * 5 + 4] : 0);
			Array.Copy(t, matrix, 20);
		}
	}
}
