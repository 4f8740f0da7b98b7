/*
 * Stores the PVP rank challenge cooldown timer and shares its refresh count with the rank refresh
 * timer. It then signals a cooldown refresh and starts a countdown. Each tick writes the remaining
 * time back and signals the countdown display. When the countdown ends, it sends a request for
 * fresh cooldown state.
 */
using HellWarriorsBase.Message;
using Sanguo.Core.UI;
using Sanguo.Main.HookLogic;
using Sanguo.Main.Logic;

public class PvpRankCdTimeUpCommand : BaseCommand
{
	[Inject]
	public MsgCountDownTimeUp timeUp {get;set;}
	[Inject]
	public RefreshPvpRankCdSignal RefreshPvpRankCdSignal { get; set; }
	[Inject]
	public RefreshPvpRankCdCountDownSignal RefreshPvpRankCdCountDownSignal { get; set; }

	public override void Execute()
	{
		MsgPvpRank pvpRank = dm.GetData<MsgPvpRank>();
		pvpRank.cdTimeUp = this.timeUp;
		// This keeps both PVP timers reporting the same refresh count.
		pvpRank.refreshTimeUp.refreshTimes = this.timeUp.refreshTimes;

		// 挑战CD刷新
		this.RefreshPvpRankCdSignal.Dispatch();

		// The callback writes through pvpRank.cdTimeUp at tick time, so it updates whichever timer
		// object is stored then.
		new CountDownObject("pvpRankCd", this.timeUp.waitingTime, 1, delegate(bool isCountDownEnd, double waitingTime)
		{
			pvpRank.cdTimeUp.waitingTime = waitingTime;

			// 挑战CD倒计时
			this.RefreshPvpRankCdCountDownSignal.Dispatch();

			if (isCountDownEnd)
			{
				// 再次请求 挑战CD倒计时
				RequestPvpRankCdTimeUp request = new RequestPvpRankCdTimeUp();
				request.Request();
			}
		});
	}
}
