/*
 * Stores the mianbaoAddCd countdown on MsgPlayer, copies each new waiting time from the
 * CountDownObject callback into it, and sends RequestMianbaoAddCdTimeUp once the end flag is true.
 */
using HellWarriors.Message;
using HellWarriorsBase.Message;

public class MianbaoAddCdTimeUpCommand : BaseCommand
{
    [Inject]
    public MsgCountDownTimeUp timeUp { get; set; }

    public override void Execute()
    {
        var player = dm.GetData<MsgPlayer>();
        player.mianbaoAddCdTimeUp = timeUp;
        new CountDownObject("mianbaoAddCd", timeUp.waitingTime, 1, (isCountDownEnd, waitingTime) =>
        {
            player.mianbaoAddCdTimeUp.waitingTime = waitingTime;
            if (isCountDownEnd)
            {
                var req = new RequestMianbaoAddCdTimeUp();
                req.Request();
            }
        });
    }
}
