/*
 * Stores the yuanli zhaohuan timer and its hero list on the player, then signals a refresh. It
 * then runs a countdown that writes the remaining time and fires the countdown signal on each
 * tick. When the countdown ends, it requests fresh timer data.
 */
using System.Collections.Generic;

using HellWarriorsBase.Message;
using Sanguo.Core.UI;
using Sanguo.Main.HookLogic;
using Sanguo.Main.Logic;

public class YuanliZhaohuanTimeUpCommand : BaseCommand
{
	[Inject]
	public MsgCountDownTimeUp timeUp {get;set;}
    [Inject]
    public System.Collections.Generic.List<int> yuanliZhaohuanHeroGenList { get; set; }
	[Inject]
    public RefreshYuanliZhaohuanSignal RefreshYuanliZhaohuanSignal { get; set; }
	[Inject]
	public RefreshYuanliZhaohuanCountDownSignal RefreshYuanliZhaohuanCountDownSignal { get; set; }

	public override void Execute()
	{
		MsgPlayer player = dm.GetData<MsgPlayer>();
		player.yuanliZhaohuanTimeUp = this.timeUp;
        // The hero list is replaced by reference together with the timer.
        player.yuanliZhaohuanHeroGenList = this.yuanliZhaohuanHeroGenList;
    
		this.RefreshYuanliZhaohuanSignal.Dispatch();

		new CountDownObject("yuanliZhaohuan", this.timeUp.waitingTime, 1, delegate(bool isCountDownEnd, double waitingTime)
		{
			player.yuanliZhaohuanTimeUp.waitingTime = waitingTime;

			this.RefreshYuanliZhaohuanCountDownSignal.Dispatch();

			// The final tick still updates waitingTime and signals before the new request goes
			// out.
			if (isCountDownEnd)
			{
				RequestYuanliZhaohuanTimeUp request = new RequestYuanliZhaohuanTimeUp();
				request.Request();
			}
		});
	}
}
