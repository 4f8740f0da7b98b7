/*
 * Protobuf-net payload of a completed recharge; PushRecharge and the ANSWER_QUESTION cheat
 * response both read it, and both skip the timer signals when yueka is null.
 */
using ProtoBuf;

namespace HellWarriorsBase.Message
{
    [ProtoContract]
    public class MsgRechrge
    {
        [ProtoMember(1)]
        public MsgYueka yueka { get; set; }

        [ProtoMember(2)]
        public MsgPlayerUpdate playerUpdate { get; set; }

        [ProtoMember(3)]
        public int[] rechargeTimesArray { get; set; }

        [ProtoMember(4)]
        public int rechargeId { get; set; }

        [ProtoMember(5)]
        public string orderId { get; set; }
    }
}
