/*
 * Buys the Huodong ziyuan with the given id; on success it dispatches the player update, replaces
 * MsgHuodong.buyZiyuanRemainTimesArray, signals RefreshHuodongZiyuanSignal, then pops the changed
 * prop names.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
/// 购买资源
/// </summary>
public class RequestBuyHuodongZiyuan : MessageRequest
{
    public RequestBuyHuodongZiyuan() : base()
    {
    }

    public void Request(int ziyuanId)
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();
        data.Add(ParameterCode.value, ziyuanId);

        this.SetOperationRequest(Actor.server, OperationRequestCode.BuyHuodongZiyuan, data);
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        MsgPlayerUpdate player = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[ParameterCode.value]);
        GetInstance<PlayerUpdateSignal>().Dispatch(player);

        // Decoded from protobuf bytes and assigned before the refresh signal, so its listeners see
        // the new remaining counts.
        int[] buyZiyuanRemainTimesArray = ProtocolUtil.Deserialize<int[]>(param[ParameterCode.value2]);
        MsgHuodong huodong = dm.GetData<MsgHuodong>();
        huodong.buyZiyuanRemainTimesArray = buyZiyuanRemainTimesArray;
        GetInstance<RefreshHuodongZiyuanSignal>().Dispatch();

        // The popup text is built by UiUtil.GetNameList from all changed props; a null or empty
        // list shows no popup.
        if (player.propUpdateList != null && player.propUpdateList.Count > 0)
        {
            this.ui.ShowWindowForce("PopupMessage", 
                1,
                UiUtil.GetNameList(db, player.propUpdateList));
        }
    }
}
