/*
 * Protobuf-net result of a hero upgrade: a success flag and an upgrade level count.
 */
using ProtoBuf;

namespace HellWarriorsBase.Message
{
    [ProtoContract]
    public class MsgUpgradeHero
    {
        [ProtoMember(1)]
        public bool isSuccessed { get; set; }
        [ProtoMember(2)]
        public int upgradeLevelCount { get; set; }
    }
}
