/*
 * Protobuf fight transcript: the kaizhan action group, one MsgFightActionGroup per hit round held
 * in a list, and an int fight result.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgFightProcess
    {
        [ProtoMember(3)]
        public int fightResult { get; set; }

        [ProtoMember(1)]
        public MsgFightActionGroup kaizhanActionGroup { get; set; }

        [ProtoMember(2)]
        public List<MsgFightActionGroup> hitRoundActionGroups { get; set; }
    }
}
