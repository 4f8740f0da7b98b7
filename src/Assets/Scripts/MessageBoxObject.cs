/*
 * Holds a title, a content string and one onOkButton callback.
 */
using System;


public class MessageBoxObject
{
	public string Title {get; set;}

	public string Content {get; set;}

	public Action onOkButton;

	public MessageBoxObject()
	{
	}
}
