/*
 * Protobuf message wrapping a single int array under wire tag 1.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgComboSkillActiveState
    {
        [ProtoMember(1)]
        public int[] activeArray { get; set; }
    }
}
