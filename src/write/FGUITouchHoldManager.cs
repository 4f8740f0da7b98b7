/*
 * Opens a named window while a component is pressed and closes it when a touch ends on the root,
 * placing it as a popup beside a target.
 */
using UnityEngine;
using FairyGUI;

public class FGUITouchHoldManager
{
	private static FGUITouchHoldManager _inst;
	private string _showName;
	private GObject _target;
	private object _downward;

	public static FGUITouchHoldManager inst
	{
		get
		{
			if (_inst == null)
				_inst = new FGUITouchHoldManager();
			return _inst;
		}
	}

	public void TouchHold(GComponent obj, GObject target, object downward, string showName, params object[] args)
	{
		_target = target;
		_downward = downward;
		_showName = showName;
		obj.onTouchBegin.Clear();
		// The handler re-stores this call's target, direction and name, since a later TouchHold on
		// another component overwrites the shared fields.
		obj.onTouchBegin.Add((EventContext context) => { _target = target; _downward = downward; _showName = showName; OnTouchBegin(context); });
		// Clearing removes every other touch-end listener on the root, not only ones added here.
		GRoot.inst.onTouchEnd.Clear();
		GRoot.inst.onTouchEnd.Add(OnTouchEnd);
		obj.data = args;
	}

	private void OnTouchBegin(EventContext context)
	{
		GComponent temp = (GComponent)context.sender;
		FGUIManager.Instance.ShowWindow(_showName, (object[])temp.data);
		SetPosition();
	}

	private void OnTouchEnd(EventContext context)
	{
		FGUIManager.Instance.CloseWindow(_showName);
	}

	private void SetPosition()
	{
		BaseWindow temp = FGUIManager.Instance.GetWindow(_showName);
		Vector2 pos = GRoot.inst.GetPoupPosition(temp, _target, _downward);
		temp.xy = pos;
	}
}
