/*
 * Protobuf prop change: an update mode, the MsgProp, a long changedCount and an int flyNumber.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgPropUpdate
    {
        [ProtoMember(4)]
        public long changedCount { get; set; }

        [ProtoMember(2)]
        public MsgProp prop { get; set; }

        [ProtoMember(1)]
        public int updateMode { get; set; }

        [ProtoMember(3)]
        public int flyNumber { get; set; }
    }
}
