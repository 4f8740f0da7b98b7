/*
 * Links the activity view to shared signals. The view's tab-change requests go out on
 * ChangeHomeTabSignal, which HomeMediator hands to HomeView.ChangeHomeTab. The chest, chest
 * countdown, resource state and resource countdown signals each call the matching view refresh
 * method. OnRemove detaches the same five listeners that OnRegister adds.
 */
using UnityEngine;
using HellWarriorsBase.CommandAction;
using HellWarriors.Command;

public class HuodongMediator : BaseMediator<HuodongView>
{
	[Inject]
	public ChangeHomeTabSignal ChangeHomeTabSignal{ get; set; }													// 切换页签
	[Inject]
	public RefreshHuodongBaoxiangSignal RefreshHuodongBaoxiangSignal{ get; set; }								// 刷新活动宝箱
	[Inject]
	public RefreshHuodongBaoxiangCountDownSignal RefreshHuodongBaoxiangCountDownSignal{ get; set; }				// 刷新活动宝箱倒计时
	[Inject]
	public RefreshHuodongZiyuanSignal RefreshHuodongZiyuanSignal{ get; set; }									// 刷新资源激励状态
	[Inject]
	public RefreshHuodongZiyuanCountDownSignal RefreshHuodongZiyuanCountDownSignal{ get; set; }					// 刷新资源激励倒计时
	
	public override void OnRegister()
	{
		// A request for tab 2 while Jingji is locked shows the unlock text rather than switching
		// tabs.
		view.changeHomeTabSignal.AddListener(ChangeHomeTabSignal.Dispatch);
		RefreshHuodongBaoxiangSignal.AddListener(view.RefreshHuodongBaoxiang);
		RefreshHuodongBaoxiangCountDownSignal.AddListener(view.RefreshBaoxiangCountDown);
		RefreshHuodongZiyuanSignal.AddListener(view.RefreshHuodongZiyuan);
		RefreshHuodongZiyuanCountDownSignal.AddListener(view.RefreshZiyuanCountDown);
	}
	
	public override void OnRemove()
	{
		view.changeHomeTabSignal.RemoveListener(ChangeHomeTabSignal.Dispatch);
		RefreshHuodongBaoxiangSignal.RemoveListener(view.RefreshHuodongBaoxiang);
		RefreshHuodongBaoxiangCountDownSignal.RemoveListener(view.RefreshBaoxiangCountDown);
		RefreshHuodongZiyuanSignal.RemoveListener(view.RefreshHuodongZiyuan);
		RefreshHuodongZiyuanCountDownSignal.RemoveListener(view.RefreshZiyuanCountDown);
	}
}
