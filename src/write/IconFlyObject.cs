/*
 * Holds the settings for one flying icon: component, count, start and end points, sounds and
 * handler.
 */
using UnityEngine;
using FairyGUI;

public class IconFlyObject
{
	public GComponent component { get; set; }
	public int propCount { get; set; }
	public Vector2 appearPos { get; set; }
	public Vector2 disappearPos { get; set; }
	public object args { get; set; }
	public IIconFly iconFly { get; set; }
	public string appearSound { get; set; }
	public string disappearSound { get; set; }
}
