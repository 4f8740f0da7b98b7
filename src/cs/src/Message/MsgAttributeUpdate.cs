/*
 * Protobuf message for an attribute update: an update mode, an attribute type, and full and
 * changed attribute value arrays, under wire tags 1 to 4.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgAttributeUpdate
    {
        [ProtoMember(3)]
        public int[] attributeData { get; set; }

        [ProtoMember(2)]
        public int attributeType { get; set; }

        [ProtoMember(4)]
        public int[] changedAttributeData { get; set; }

        [ProtoMember(1)]
        public int updateMode { get; set; }
    }
}
