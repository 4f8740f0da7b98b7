/*
 * Protobuf prop stack: dictId under tag 1 and a long count named number under tag 2.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgProp
    {
        [ProtoMember(2)]
        public long number { get; set; }

        [ProtoMember(1)]
        public int dictId { get; set; }
    }
}
