/*
 * Stores the PVP rank refresh timer and the exchangeable hero list, copies the refresh count into
 * the cooldown timer, and signals a rank refresh. It then runs a countdown that writes the
 * remaining time back on each tick. When the countdown ends, it requests new refresh state.
 */
using System.Collections.Generic;

using HellWarriorsBase.Message;
using Sanguo.Core.UI;
using Sanguo.Main.HookLogic;
using Sanguo.Main.Logic;


public class PvpRankTimeUpCommand : BaseCommand
{
    [Inject]
    public MsgCountDownTimeUp timeUp { get; set; }
    [Inject]
    public System.Collections.Generic.List<int> duihuanHeroGenList { get; set; }
	[Inject]
    public RefreshPvpRankSignal RefreshPvpRankSignal { get; set; }

	public override void Execute()
	{
		MsgPvpRank pvpRank = dm.GetData<MsgPvpRank>();
		pvpRank.refreshTimeUp = this.timeUp;
		pvpRank.cdTimeUp.refreshTimes = this.timeUp.refreshTimes;
        // The injected list reference is stored as is, replacing the previous one.
        pvpRank.duihuanHeroGenList = this.duihuanHeroGenList;

		this.RefreshPvpRankSignal.Dispatch();

		// Unlike the cooldown command, nothing is dispatched per tick here. Views must read
		// waitingTime themselves.
		new CountDownObject("pvpRank", this.timeUp.waitingTime, 1, delegate(bool isCountDownEnd, double waitingTime)
		{
			pvpRank.refreshTimeUp.waitingTime = waitingTime;

			if (isCountDownEnd)
			{
				RequestPvpRankTimeUp request = new RequestPvpRankTimeUp();
				request.Request();
			}
		});
	}
}
