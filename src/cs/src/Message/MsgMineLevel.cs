/*
 * Protobuf state of one mine level: level type, dictMineLevelId, depth, current tile index, a tile
 * id array, a list of opened indices and the fight units present.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgMineLevel
    {
        /// <summary>
        /// Heroes and props are both held in dictionaries keyed by long ids, next to the
        /// fenglinhuoshan dictionaries that map int keys to int arrays.
        /// </summary>
        [ProtoMember(8)]
        public Dictionary<long, MsgHero> heroDict { get; set; }

        [ProtoMember(10)]
        public Dictionary<int, int[]> fenglinhuoshanLevelAdd { get; set; }

        [ProtoMember(2)]
        public int dictMineLevelId { get; set; }

        [ProtoMember(5)]
        public List<int> openedIndexList { get; set; }

        [ProtoMember(3)]
        public int tileIndex { get; set; }

        [ProtoMember(9)]
        public Dictionary<int, int[]> fenglinhuoshanLevel { get; set; }

        [ProtoMember(6)]
        public List<MsgFightUnit> fightUnits { get; set; }

        [ProtoMember(11)]
        public int depth { get; set; }

        [ProtoMember(1)]
        public int levelType { get; set; }

        [ProtoMember(4)]
        public int[] tileIdArray { get; set; }

        [ProtoMember(7)]
        public Dictionary<long, MsgProp> propDict { get; set; }
    }
}
