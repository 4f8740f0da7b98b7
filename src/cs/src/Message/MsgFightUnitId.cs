/*
 * Protobuf key for a fight unit: camp type under tag 1 and camp index under tag 2.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgFightUnitId
    {
        [ProtoMember(2)]
        public int campIndex { get; set; }

        [ProtoMember(1)]
        public int campType { get; set; }
    }
}
