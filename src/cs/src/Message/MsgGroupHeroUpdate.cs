/*
 * Protobuf change to a hero group: group index, update mode, the hero's long id and a hero index.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgGroupHeroUpdate
    {
        [ProtoMember(3)]
        public long heroId { get; set; }

        [ProtoMember(4)]
        public int heroIndex { get; set; }

        [ProtoMember(1)]
        public int groupIndex { get; set; }

        [ProtoMember(2)]
        public int updateMode { get; set; }
    }
}
