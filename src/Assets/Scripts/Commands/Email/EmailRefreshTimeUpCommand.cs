/*
 * Stores the email countdown and email list on MsgPlayer, dispatches EmailStateChangeSignal so
 * listeners see the new list, and starts a countdown that keeps the stored waiting time current.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;

public class EmailRefreshTimeUpCommand : BaseCommand
{
    [Inject]
    public MsgCountDownTimeUp timeUp { get; set; }
    [Inject]
    public List<MsgEmail> emailList { get; set; }

    [Inject]
    public EmailStateChangeSignal EmailStateChangeSignal { get; set; } 

    public override void Execute()
    {
        var player = dm.GetData<MsgPlayer>();
        player.emailRefreshTimeUp = timeUp;
        player.emailList = emailList;

        EmailStateChangeSignal.Dispatch();
        // No request is sent when this countdown ends.
        new CountDownObject("emailRefresh", timeUp.waitingTime, 1, (isCountDownEnd, waitingTime) =>
        {
            player.emailRefreshTimeUp.waitingTime = waitingTime;
        });
    }
}
