/*
 * Asks the server, with no parameters, for the BuyJinbi count refresh and, on success, forwards
 * the new countdown to BuyJinbiTimesRefreshTimeUpSignal, the same signal RequestBuyJinbi feeds
 * after a purchase.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
///  购买金币次数刷新时间结束
/// </summary>
public class RequestBuyJinbiTimesRefreshTimeUp : MessageRequest
{
    public RequestBuyJinbiTimesRefreshTimeUp() : base()
    {
    }

    public void Request()
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();

        this.SetOperationRequest(Actor.server, OperationRequestCode.BuyJinbiTimesRefreshTimeUp, data);
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        // Unlike the RequestBuyJinbi reply, this countdown arrives under value, not value2.
        MsgCountDownTimeUp refreshTimeUp = ProtocolUtil.Deserialize<MsgCountDownTimeUp>(param[ParameterCode.value]);

        GetInstance<BuyJinbiTimesRefreshTimeUpSignal>().Dispatch(refreshTimeUp);
    }
}
