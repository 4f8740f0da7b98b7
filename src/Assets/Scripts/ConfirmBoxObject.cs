/*
 * Plain data holder: title, content, argument list, cancel and ok strings, plus onCancel and onOk
 * callbacks.
 */
using System;
using System.Collections.Generic;


public class ConfirmBoxObject
{
	public string Title {get; set;}

	public string Content {get; set;}

	public List<object> Args {get; set;}

	public string cancel {get; set;}

	public string ok {get; set;}

	public Action onCancel;

	public Action onOk;

	public ConfirmBoxObject()
	{
	}
}
