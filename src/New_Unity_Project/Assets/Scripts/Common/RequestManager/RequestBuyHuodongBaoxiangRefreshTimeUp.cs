/*
 * Requests the baoxiang buy-count refresh with no parameters and, on success, dispatches the new
 * countdown together with the decoded int list from value2 through BuyBaoxiangTimeUpSignal.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
/// 购买宝箱刷新时间结束
/// </summary>
public class RequestBuyHuodongBaoxiangRefreshTimeUp : MessageRequest
{
    public RequestBuyHuodongBaoxiangRefreshTimeUp() : base()
    {
    }

    public void Request()
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();
        this.SetOperationRequest(Actor.server, OperationRequestCode.BuyHuodongBaoxiangRefreshTimeUp, data);
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        // Any non-Success code returns before decoding, so no signal fires.
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        MsgCountDownTimeUp timeUp = ProtocolUtil.Deserialize<MsgCountDownTimeUp>(param[ParameterCode.value]);
        // value carries the countdown and value2 a protobuf int list; both keys are required.
        List<int> ziyuanRemainTimesList = ProtocolUtil.Deserialize<List<int>>(param[ParameterCode.value2]);
        GetInstance<BuyBaoxiangTimeUpSignal>().Dispatch(timeUp, ziyuanRemainTimesList);
    }
}
