/*
 * Stores the countdown and buy id list it receives in the shared MsgHuodong data, then keeps that
 * countdown's waiting time current and sends RequestBuyHuodongZiyuanRefreshTimeUp when it ends.
 */
using System.Collections.Generic;
using HellWarriors.Message;
using HellWarriorsBase.Message;

public class BuyZiyuanTimeUpCommand : BaseCommand
{
    [Inject]
    public MsgCountDownTimeUp timeUp { get; set; }

    [Inject]
    public List<int> buyZiyuanIdList { get; set; }

    [Inject]
    public RefreshHuodongZiyuanSignal RefreshHuodongZiyuanSignal { get; set; }

    [Inject]
    public RefreshHuodongZiyuanCountDownSignal RefreshHuodongZiyuanCountDownSignal { get; set; }


    public override void Execute()
    {
        var huodong = dm.GetData<MsgHuodong>();
        huodong.huodongZiyuanRefreshTimeUp = timeUp;
        huodong.buyZiyuanIdList = buyZiyuanIdList;
        // Dispatched after both fields are stored, so listeners see the new id list.
        RefreshHuodongZiyuanSignal.Dispatch();
        new CountDownObject("buyHuodongZiyuan", timeUp.waitingTime, 1, (isCountDownEnd, waitingTime) =>
        {
            // Updates the stored timeUp object before signalling the countdown view to redraw.
            huodong.huodongZiyuanRefreshTimeUp.waitingTime = waitingTime;
            RefreshHuodongZiyuanCountDownSignal.Dispatch();
            if (isCountDownEnd)
            {
                var req = new RequestBuyHuodongZiyuanRefreshTimeUp();
                req.Request();
            }
        });
    }
}
