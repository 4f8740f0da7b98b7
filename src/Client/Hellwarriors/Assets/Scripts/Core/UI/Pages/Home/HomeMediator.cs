/*
 * Routes shared game signals to HomeView. Fight, prop and unlock updates refresh its labels,
 * close-above-home and tab changes drive its page windows, and tab-state changes set its tab
 * controller. It also watches the UI manager's shown-window list to keep that tab state current.
 */
using UnityEngine;
using HellWarriorsBase.CommandAction;
using HellWarriors.Message;
using HellWarriors.Layer;

public class HomeMediator : BaseMediator<HomeView> 
{ 
	[Inject]
	public UpdateFightSignal UpdateFightSignal{ get; set; }					// 更新战力
	[Inject]
	public UpdatePropsSignal UpdatePropsSignal{ get; set; }					// 更新属性
	[Inject]
	public UpdateUnlockSignal UpdateUnlockSignal{ get; set; }				// 更新解锁状态
	[Inject]
	public CloseAboveHomeSignal CloseAboveHomeSignal{ get; set; }			// 关闭所有在关主上面的窗体
	[Inject]
	public ChangeHomeTabSignal ChangeHomeTabSignal{ get; set; }				// 切换页签
	[Inject]
	public ChangeHomeTabStateSignal ChangeHomeTabStateSignal{ get; set; }	// 切换主页页签的状态
	
	public override void OnRegister()
	{
		UpdateFightSignal.AddListener(view.UpdateFight);
		UpdatePropsSignal.AddListener(view.UpdateProps);
		UpdateUnlockSignal.AddListener(view.UpdateUnlock);
		CloseAboveHomeSignal.AddListener(view.CloseAboveHome);
		ChangeHomeTabSignal.AddListener(view.ChangeHomeTab);
		ChangeHomeTabStateSignal.AddListener(view.SetHomeTabStateChange);

		// Unsubscribed in OnRemove so the handler does not outlive the mediator.
		ui.onShowWindowListChange += OnShowWindowListChange;
	}

	public override void OnRemove()
	{
		UpdateFightSignal.RemoveListener(view.UpdateFight);
		UpdatePropsSignal.RemoveListener(view.UpdateProps);
		UpdateUnlockSignal.RemoveListener(view.UpdateUnlock);
		CloseAboveHomeSignal.RemoveListener(view.CloseAboveHome);
		ChangeHomeTabSignal.RemoveListener(view.ChangeHomeTab);
		ChangeHomeTabStateSignal.RemoveListener(view.SetHomeTabStateChange);

		ui.onShowWindowListChange -= OnShowWindowListChange;
	}
	
	private void OnShowWindowListChange()
	{
		// While the Waiting window is on top, the tab state is left unchanged.
		if (ui.IsInShowTop("Waiting")) return;

		// Passes true when Home is not the top window, which HomeView turns into tab state 1.
		ChangeHomeTabStateSignal.Dispatch(!ui.IsInShowTop("Home"));
	}
}
