/*
 * Protobuf life change on one fight unit, addressed by camp type and camp index, carrying a buff
 * type, an override id and an int array of buff data.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgFightLifeChange
    {
        [ProtoMember(3)]
        public int buffType { get; set; }

        [ProtoMember(4)]
        public int overrideId { get; set; }

        [ProtoMember(5)]
        public int[] buffData { get; set; }

        [ProtoMember(1)]
        public int campType { get; set; }

        [ProtoMember(2)]
        public int campIndex { get; set; }
    }
}
