/*
 * Stores the countdown it receives on MsgPlayer and starts a CountDownObject whose callback copies
 * each new waiting time back into it, then sends RequestBuyMianbaoTimesRefreshTimeUp once the end
 * flag is true.
 */
using HellWarriors.Message;
using HellWarriorsBase.Message;

public class BuyMianbaoTimesRefreshTimeUpCommand : BaseCommand
{
    [Inject]
    public MsgCountDownTimeUp timeUp { get; set; }

    public override void Execute()
    {
        var player = dm.GetData<MsgPlayer>();
        player.buyMianbaoTimesRefreshTimeUp = timeUp;
        new CountDownObject("buyMianbaoTimesRefresh", timeUp.waitingTime, 1, (isCountDownEnd, waitingTime) =>
        {
            player.buyMianbaoTimesRefreshTimeUp.waitingTime = waitingTime;
            if (isCountDownEnd)
            {
                var req = new RequestBuyMianbaoTimesRefreshTimeUp();
                req.Request();
            }
        });
    }
}
