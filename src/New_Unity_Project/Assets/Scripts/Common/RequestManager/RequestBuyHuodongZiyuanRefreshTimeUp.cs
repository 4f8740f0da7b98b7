/*
 * Requests the ziyuan buy-count refresh with no parameters and, on success, dispatches the
 * returned countdown and remaining-count list through BuyZiyuanTimeUpSignal.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
/// 购买资源刷新时间结束
/// </summary>
public class RequestBuyHuodongZiyuanRefreshTimeUp : MessageRequest
{
    public RequestBuyHuodongZiyuanRefreshTimeUp() : base()
    {
    }

    public void Request()
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();
        this.SetOperationRequest(Actor.server, OperationRequestCode.BuyHuodongZiyuanRefreshTimeUp, data);
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        // Non-Success replies return early without touching any state.
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        // The countdown is under value and a protobuf int list under value2; a missing key throws
        // from the dictionary indexer before any dispatch.
        MsgCountDownTimeUp timeUp = ProtocolUtil.Deserialize<MsgCountDownTimeUp>(param[ParameterCode.value]);
        List<int> ziyuanRemainTimesList = ProtocolUtil.Deserialize<List<int>>(param[ParameterCode.value2]);
        GetInstance<BuyZiyuanTimeUpSignal>().Dispatch(timeUp, ziyuanRemainTimesList);
    }
}
