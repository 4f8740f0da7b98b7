/*
 * Creates the new player's profile. It sends the chosen name and hero preset id to operation 35.
 * On success it overwrites the cached player's hero groups and name with the server's values,
 * dispatches the name and player-update signals and closes the Xuanren window. It then reports the
 * role through four UserManager calls, backs up the window state and immediately starts
 * RequestCreateMineLevel with 1.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using GallaTra.Message;
using UnityEngine;
using System;

public class RequestSetNewPlayer : MessageRequest {
    public RequestSetNewPlayer()
        : base() {

    }
    public void Request(string name, int heroPresetId) {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        messageContent.Add((byte)2, name);
        messageContent.Add((byte)3, heroPresetId);
        SetOperationRequest(
            Actor.server,
            (byte)35,
            messageContent,
            true,
            false
        );
    }
    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param) {
        if (returnCode != ReturnCode.Success) {
            return;
        }
        List<MsgHeroGroup> groups = ProtocolUtil.Deserialize<List<MsgHeroGroup>>(param[(byte)2]);
        MsgPlayerUpdate update = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[(byte)3]);
        // The stored name comes from the response at key 4, not from the name that was sent.
        string newName = (string)param[(byte)4];
        MsgPlayer player = dm.GetData<MsgPlayer>();
        player.heroGroups = groups;
        player.name = newName;
        GetInstance<UpdatePlayerNameSignal>().Dispatch();
        GetInstance<PlayerUpdateSignal>().Dispatch(update);
        ui.CloseWindow(WinNames.Xuanren);
        MsgGameServer server =dm.GetData<MsgGameServer>();
        // Only this call passes a time, DateTime.Now converted by TimeUtil and cast to long; the
        // calls below pass -1 in their trailing slots.
        UserManager.Instance.SetDataCreateRole(player.id,player.name,1,server.id,server.name,0,player.vipLevel,"无帮派",(long)TimeUtil.ConvertDateTimeToDouble(DateTime.Now),-1);
        UserManager.Instance.SetDataLevelUp(player.id,player.name,1,server.id,server.name,0,player.vipLevel,"无帮派",-1,-1);
        UserManager.Instance.SetRoleData(player.id,player.name,1,server.id,server.name);
        UserManager.Instance.SetDataEnterServer(player.id,player.name,1,server.id,server.name,0,player.vipLevel,"无帮派",-1,-1);
        ui.BackupWindow();

        // A fresh request object is made for this follow-up call.
        RequestCreateMineLevel requestCreateMineLevel = new RequestCreateMineLevel();
        requestCreateMineLevel.Request(1);
    }
}
