/*
 * Protobuf end-of-level result: a nested MsgPlayerUpdate, the level's dictMineLevelId and a
 * maxGroupHeroCount value.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgMineLevelEnd
    {
        [ProtoMember(1)]
        public MsgPlayerUpdate playerUpdate { get; set; }

        [ProtoMember(2)]
        public int dictMineLevelId { get; set; }

        [ProtoMember(3)]
        public int maxGroupHeroCount { get; set; }
    }
}
