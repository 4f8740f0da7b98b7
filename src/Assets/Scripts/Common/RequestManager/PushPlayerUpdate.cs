/*
 * Applies a player update delivered by the server: it dispatches PlayerUpdateSignal, then shows a
 * prop-name popup when props changed and opens ZhaohuanYongbing when heroes changed.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

public class PushPlayerUpdate : MessageRequest
{
    public PushPlayerUpdate() : base()
    {
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        MsgPlayerUpdate playerUpdate = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[ParameterCode.value]);

        GetInstance<PlayerUpdateSignal>().Dispatch(playerUpdate);

        // Both lists are null-checked and an empty list skips its window, so an update with only
        // other fields shows nothing.
        if (playerUpdate.propUpdateList != null && playerUpdate.propUpdateList.Count > 0)
        {
            this.ui.ShowWindowForce("PopupMessage", 
                1,
                UiUtil.GetNameList(db, playerUpdate.propUpdateList));
        }

        if (playerUpdate.heroUpdateList != null && playerUpdate.heroUpdateList.Count > 0)
        {
            this.ui.ShowWindow("ZhaohuanYongbing", playerUpdate.heroUpdateList);
        }
    }
}
