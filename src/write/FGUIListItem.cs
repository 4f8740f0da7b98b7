/*
 * Pairs one list entry's data object and index with its view.
 */
using FairyGUI;

public class FGUIListItem
{
	public object model { get; set; }
	public int index { get; set; }
	public GObject view { get; set; }
}
