/*
 * Sends BuyWeizhi with no parameters; on success it dispatches the player update, writes the
 * returned maxGroupHeroCount onto the cached MsgPlayer, then signals the lineup to refresh.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
/// 购买阵容位置
/// </summary>
public class RequestBuyWeizhi : MessageRequest
{
    public RequestBuyWeizhi() : base()
    {
    }

    public void Request()
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();

        this.SetOperationRequest(Actor.server, OperationRequestCode.BuyWeizhi, data);
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        MsgPlayer msgplayer = dm.GetData<MsgPlayer>();

        MsgPlayerUpdate player = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[ParameterCode.value]);
        GetInstance<PlayerUpdateSignal>().Dispatch(player);

        // value2 is cast directly to int, so the server must send a boxed int rather than
        // serialized bytes.
        int maxGroupHeroCount = (int)param[ParameterCode.value2];
        msgplayer.maxGroupHeroCount = maxGroupHeroCount;

        // The count is stored before both signals fire, so their listeners read the new limit.
        GetInstance<UpdateZhenrongSignal>().Dispatch();
        GetInstance<ZhenrongStateChangeSignal>().Dispatch();
    }
}
