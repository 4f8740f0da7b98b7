/*
 * Protobuf wrapper pairing an update mode code with the MsgHero it applies to.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgHeroUpdate
    {
        [ProtoMember(1)]
        public int updateMode { get; set; }

        [ProtoMember(2)]
        public MsgHero hero { get; set; }
    }
}
