/*
 * Protobuf wrapper pairing an update mode code with the MsgEmail it applies to.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgEmailUpdate
    {
        [ProtoMember(2)]
        public MsgEmail email { get; set; }

        [ProtoMember(1)]
        public int updateMode { get; set; }
    }
}
