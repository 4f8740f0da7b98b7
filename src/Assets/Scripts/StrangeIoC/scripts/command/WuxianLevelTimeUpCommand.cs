/*
 * Stores the wuxian level timer on the player and signals a refresh. It then runs a countdown that
 * writes the remaining time back on each tick and fires the countdown signal. When the countdown
 * ends, it requests the next timer state.
 */
using HellWarriorsBase.Message;
using Sanguo.Core.UI;
using Sanguo.Main.HookLogic;
using Sanguo.Main.Logic;

public class WuxianLevelTimeUpCommand : BaseCommand
{
	[Inject]
	public MsgCountDownTimeUp timeUp {get;set;}
	[Inject]
	public RefreshWuxianLevelSignal RefreshWuxianLevelSignal { get; set; }
	[Inject]
	public RefreshWuxianLevelCountDownSignal RefreshWuxianLevelCountDownSignal { get; set; }

	public override void Execute()
	{
		MsgPlayer player = dm.GetData<MsgPlayer>();
		player.wuxianLevelTimeUp = this.timeUp;

		this.RefreshWuxianLevelSignal.Dispatch();

		new CountDownObject("WuxianGuanqia", this.timeUp.waitingTime, 1, delegate(bool isCountDownEnd, double waitingTime)
		{
			player.wuxianLevelTimeUp.waitingTime = waitingTime;

			// This fires on every tick, including the final one just before the request is sent.
			this.RefreshWuxianLevelCountDownSignal.Dispatch();


			if (isCountDownEnd)
			{
				RequestWuxianLevelTimeUp request = new RequestWuxianLevelTimeUp();
				request.Request();
			}
		});
	}
}
