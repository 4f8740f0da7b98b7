/*
 * Performs a summon for one hero gen id through operation 27. On success it reads the countdown,
 * the summon gen id list and a player update. It clears the update's gettedHeroGroupAddList,
 * applies the update and refreshes the summon timer. If any heroes came back, it opens the
 * ZhaohuanYongbing window with them.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using GallaTra.Message;
using HellWarriorsBase;
using UnityEngine;

public class RequestYuanliZhaohuan : MessageRequest {
    public RequestYuanliZhaohuan() : base() {
    }
    public void Request(int heroGenId) {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        messageContent.Add((byte)2, heroGenId);
        SetOperationRequest(
            Actor.server,
            (byte)27,
            messageContent,
            true,
            false
        );
    }
    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param) {
        if (returnCode != ReturnCode.Success) {
            return;
        }
        MsgCountDownTimeUp cdTimeUp = ProtocolUtil.Deserialize<MsgCountDownTimeUp>(param[(byte)2]);
        List<int> zhaohuanHeroGenList =ProtocolUtil.Deserialize<List<int>>(param[(byte)3]);
        MsgPlayerUpdate msgPlayerUpdate = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[(byte)4]);

        MsgPlayer player = dm.GetData<MsgPlayer>();
        // The list is nulled before dispatch, so PlayerUpdateSignal listeners get no
        // gettedHeroGroupAddList entries from this update.
        msgPlayerUpdate.gettedHeroGroupAddList =null;

        GetInstance<PlayerUpdateSignal>().Dispatch(msgPlayerUpdate);

        // Uses the same signal as RequestYuanliZhaohuanTimeUp, so the timer and the list refresh
        // exactly as a timer request would.
        GetInstance<YuanliZhaohuanTimeUpSignal>().Dispatch(cdTimeUp,zhaohuanHeroGenList);

        // The window opens only for a non-null, non-empty hero list.
        if(msgPlayerUpdate.heroUpdateList!=null && msgPlayerUpdate.heroUpdateList.Count>0){
            ui.ShowWindow(WinNames.ZhaohuanYongbing,new object[] {
                msgPlayerUpdate.heroUpdateList
            });
        }
    }
}
