/*
 * Protobuf buff change for one fight unit, addressed by camp type and camp index, with an update
 * mode, buff type, override id and remaining times.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgFightBuffUpdate
    {
        [ProtoMember(6)]
        public int remainTimes { get; set; }

        [ProtoMember(3)]
        public int campIndex { get; set; }

        [ProtoMember(5)]
        public int overrideId { get; set; }

        [ProtoMember(2)]
        public int campType { get; set; }

        [ProtoMember(4)]
        public int buffType { get; set; }

        [ProtoMember(1)]
        public int updateMode { get; set; }
    }
}
