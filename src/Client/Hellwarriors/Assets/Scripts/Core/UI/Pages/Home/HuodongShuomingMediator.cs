/*
 * Forwards the view's closeAboveHomeSignal to the shared CloseAboveHomeSignal, which HomeMediator
 * routes to HomeView.CloseAboveHome. The listener is removed again in OnRemove.
 */
using UnityEngine;
using HellWarriorsBase.CommandAction;

public class HuodongShuomingMediator : BaseMediator<HuodongShuomingView>
{
	[Inject]
	public CloseAboveHomeSignal CloseAboveHomeSignal{ get; set; }												// 关闭关主上面的页面信号
	
	public override void OnRegister()
	{
		view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
	}
	
	public override void OnRemove()
	{
		view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
	}
}
