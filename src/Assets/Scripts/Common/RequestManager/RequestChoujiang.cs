/*
 * Sends a Choujiang draw for the given id and, on success, dispatches the player update, fires
 * RefreshYongbingZhaohuanSignal, and opens ZhaohuanYongbing for any heroes received.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
/// 执行抽奖
/// </summary>
public class RequestChoujiang : MessageRequest
{
    public RequestChoujiang() : base()
    {
    }

    public void Request(int choujiangId)
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();
        data.Add(ParameterCode.value, choujiangId);

        this.SetOperationRequest(Actor.server, OperationRequestCode.Choujiang, data);
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        MsgPlayerUpdate playerUpdate = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[ParameterCode.value]);
        // gettedHeroGroupAddList is cleared before dispatch, so PlayerUpdateSignal listeners never
        // see group additions from a draw.
        playerUpdate.gettedHeroGroupAddList = null;
        GetInstance<PlayerUpdateSignal>().Dispatch(playerUpdate);
        GetInstance<RefreshYongbingZhaohuanSignal>().Dispatch();

        // The window opens only when heroUpdateList is non-null and non-empty.
        if (playerUpdate.heroUpdateList != null && playerUpdate.heroUpdateList.Count > 0)
        {
            this.ui.ShowWindow("ZhaohuanYongbing", playerUpdate.heroUpdateList);
        }
    }
}
