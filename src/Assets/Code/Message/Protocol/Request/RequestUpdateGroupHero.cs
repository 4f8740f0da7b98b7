/*
 * Sends a group index and a serialized list of hero changes to operation 21. On success it sets
 * the player's current group index to the index returned by the server and replaces that slot of
 * heroGroups with the returned group. It then raises the player update and two lineup signals.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using GallaTra.Message;
using HellWarriorsBase;

public class RequestUpdateGroupHero : MessageRequest {
    public RequestUpdateGroupHero() : base() {
    }
    public void Request(int groupIndex, List<MsgGroupHeroUpdate> updates) {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        messageContent.Add((byte)2, groupIndex);
        // The update list goes out as ProtocolUtil-serialized data; the reply's group at key 3 is
        // cast to byte[] before deserializing.
        messageContent.Add((byte)3, ProtocolUtil.Serialize(updates));
        SetOperationRequest(
            Actor.server,
            (byte)21,
            messageContent,
            true,
            false
        );
    }
    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param) {
        if (returnCode != ReturnCode.Success) {
            return;
        }
        int curGroupIndex = (int)param[(byte)2];
        MsgHeroGroup group = ProtocolUtil.Deserialize<MsgHeroGroup>((byte[])param[(byte)3]);
        MsgPlayerUpdate update = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[(byte)4]);
        MsgPlayer player = dm.GetData<MsgPlayer>();
        player.curGroupIndex = curGroupIndex;
        // The returned index must lie within heroGroups, or the list indexer throws; the server's
        // index, not the one sent, decides which slot is replaced.
        player.heroGroups[curGroupIndex] = group;
        GetInstance<PlayerUpdateSignal>().Dispatch(update);
        GetInstance<UpdateZhenrongSignal>().Dispatch();
        GetInstance<ZhenrongStateChangeSignal>().Dispatch();
    }
}
