/*
 * Protobuf-net contract reporting the unlock state for one index.
 */
using ProtoBuf;

namespace HellWarriorsBase.Message
{
    [ProtoContract]
    public class MsgUnlockUpdate
    {
        [ProtoMember(1)]
        public int index { get; set; }
        [ProtoMember(2)]
        public bool unlockState { get; set; }
    }
}
