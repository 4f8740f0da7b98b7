/*
 * Protobuf-net contract carrying a PVP ranking battle: both sides' units, the fight process, both
 * names and per-side level maps.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace HellWarriorsBase.Message
{
    [ProtoContract]
    public class MsgPvpRankFight
    {
        [ProtoMember(1)]
        public List<MsgFightUnit> myUnits { get; set; }

        [ProtoMember(2)]
        public List<MsgFightUnit> enemyUnits { get; set; }

        [ProtoMember(3)]
        public MsgFightProcess fightProcess { get; set; }

        [ProtoMember(4)]
        public string myName { get; set; }

        [ProtoMember(5)]
        public string enemyName { get; set; }

        [ProtoMember(6)]
        public Dictionary<int, int[]> myFenglinhuoshanLevel { get; set; }

        /// <summary>
        /// Mirrors myFenglinhuoshanLevel for the enemy side; when no entries arrive on the wire the
        /// property stays null, so readers must null-check it.
        /// </summary>
        [ProtoMember(7)]
        public Dictionary<int, int[]> enemyFenglinhuoshanLevel { get; set; }
    }
}
