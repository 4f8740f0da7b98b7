/*
 * Stores the yueka timer and the new VIP level on the player, then signals the level change. It
 * then runs a countdown that writes the remaining time into the stored timer. When the countdown
 * ends, it requests the next VIP end state.
 */
using HellWarriorsBase.Message;
using Sanguo.Core.UI;
using Sanguo.Main.HookLogic;
using Sanguo.Main.Logic;

public class VipEndTimeUpCommand : BaseCommand
{
	[Inject]
	public MsgCountDownTimeUp timeUp {get;set;}
    [Inject]
    public int vipLevel { get; set; }
    [Inject]
    public UpdateVipLevelSignal UpdateVipLevelSignal { get; set; }

	public override void Execute()
	{
		MsgPlayer player = dm.GetData<MsgPlayer>();
		player.yuekaTimeUp = this.timeUp;
        // The level is set before dispatching, so listeners see the new value.
        player.vipLevel = this.vipLevel;
        this.UpdateVipLevelSignal.Dispatch();

		new CountDownObject("yuekaEnd", this.timeUp.waitingTime, 1, delegate(bool isCountDownEnd, double waitingTime)
		{
            player.yuekaTimeUp.waitingTime = waitingTime;

			if (isCountDownEnd)
			{
                RequestVipEndTimeUp request = new RequestVipEndTimeUp();
				request.Request();
			}
		});
	}
}
