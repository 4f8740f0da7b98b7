/*
 * Protobuf-net contract pairing an order id string with a recharge id.
 */
using ProtoBuf;

namespace HellWarriorsBase.Message
{
    [ProtoContract]
    public class MsgRechargeRecord
    {
        [ProtoMember(1)]
        public string orderId { get; set; }
        [ProtoMember(2)]
        public int rechargeId { get; set; }
    }
}
