/*
 * Protobuf group of fight actions for one round, split into actions before and after the clash,
 * plus group-level buff updates and the units to delete, identified by MsgFightUnitId.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgFightActionGroup
    {
        [ProtoMember(5)]
        public List<MsgFightUnitId> deletUnits { get; set; }

        [ProtoMember(4)]
        public List<MsgFightBuffUpdate> buffUpdates { get; set; }

        [ProtoMember(3)]
        public List<MsgFightAction> afterClashActions { get; set; }

        [ProtoMember(2)]
        public List<MsgFightAction> beforeClashActions { get; set; }

        /// <summary>
        /// fightRounds and hitRounds are separate int counters under tags 1 and 6.
        /// </summary>
        [ProtoMember(1)]
        public int fightRounds { get; set; }

        [ProtoMember(6)]
        public int hitRounds { get; set; }
    }
}
