/*
 * Protobuf-net contract for one opponent entry in the PVP ranking list, carrying its ranking,
 * display data, hero lineup and id.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace HellWarriorsBase.Message
{
    [ProtoContract]
    public class MsgPvpRankEnemy
    {
        /// <summary>
        /// Tag numbers fix the wire layout, so renumbering breaks decoding against the other side.
        /// </summary>
        [ProtoMember(1)]
        public int ranking { get; set; }
        [ProtoMember(2)]
        public string name { get; set; }
        [ProtoMember(3)]
        public long fight { get; set; }
        [ProtoMember(4)]
        public int firstHeroDictId { get; set; }
        [ProtoMember(5)]
        public List<MsgPvpRankEnemyHero> heros { get; set; }
        [ProtoMember(6)]
        public long enemyId { get; set; }
    }
}
