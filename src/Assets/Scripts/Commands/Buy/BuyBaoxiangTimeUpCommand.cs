/*
 * Stores the countdown and buy id list it receives in the shared MsgHuodong data, then keeps that
 * countdown's waiting time current and sends RequestBuyHuodongBaoxiangRefreshTimeUp when it ends.
 * BuyBaoxiangTimeUpSignal takes the same two types that the command injects.
 */
using System.Collections.Generic;
using HellWarriors.Message;
using HellWarriorsBase.Message;

public class BuyBaoxiangTimeUpSignal : Signal<MsgCountDownTimeUp, List<int>>
{
}

public class BuyBaoxiangTimeUpCommand : BaseCommand
{
    [Inject]
    public MsgCountDownTimeUp timeUp { get; set; }

    [Inject]
    public List<int> buyBaoxiangIdList { get; set; }

    [Inject]
    public RefreshHuodongBaoxiangSignal RefreshHuodongBaoxiangSignal { get; set; }

    [Inject]
    public RefreshHuodongBaoxiangCountDownSignal RefreshHuodongBaoxiangCountDownSignal { get; set; }


    public override void Execute()
    {
        var huodong = dm.GetData<MsgHuodong>();
        huodong.huodongBaoxiangRefreshTimeUp = timeUp;
        huodong.buyBaoxiangIdList = buyBaoxiangIdList;
        // Dispatched only after both fields are stored, so listeners read the new id list.
        RefreshHuodongBaoxiangSignal.Dispatch();
        new CountDownObject("buyHuodongBaoxiang", timeUp.waitingTime, 1, (isCountDownEnd, waitingTime) =>
        {
            // Writes into the timeUp object stored above, then asks the countdown view to redraw.
            huodong.huodongBaoxiangRefreshTimeUp.waitingTime = waitingTime;
            RefreshHuodongBaoxiangCountDownSignal.Dispatch();
            if (isCountDownEnd)
            {
                var req = new RequestBuyHuodongBaoxiangRefreshTimeUp();
                req.Request();
            }
        });
    }
}
