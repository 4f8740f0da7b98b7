/*
 * Stores the countdown it receives on MsgPlayer and starts a CountDownObject whose callback writes
 * each new waiting time back into it, then sends RequestBuyJinbiTimesRefreshTimeUp once the end
 * flag is true.
 */
using HellWarriors.Message;
using HellWarriorsBase.Message;

public class BuyJinbiTimesRefreshTimeUpCommand : BaseCommand
{
    [Inject]
    public MsgCountDownTimeUp timeUp { get; set; }

    public override void Execute()
    {
        var player = dm.GetData<MsgPlayer>();
        player.buyJinbiTimesRefreshTimeUp = timeUp;
        new CountDownObject("buyJinbiTimesRefresh", timeUp.waitingTime, 1, (isCountDownEnd, waitingTime) =>
        {
            player.buyJinbiTimesRefreshTimeUp.waitingTime = waitingTime;
            if (isCountDownEnd)
            {
                var req = new RequestBuyJinbiTimesRefreshTimeUp();
                req.Request();
            }
        });
    }
}
