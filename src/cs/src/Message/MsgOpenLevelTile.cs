/*
 * Protobuf reply to opening a tile: the tile index, a success flag, depth and level result, the
 * isBoss and isChuansong flags, the level monsters and a fight process.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgOpenLevelTile
    {
        [ProtoMember(2)]
        public bool openSucceed { get; set; }

        [ProtoMember(4)]
        public int levelResult { get; set; }

        [ProtoMember(10)]
        public List<MsgAttributeUpdate> levelAttributeUpdateList { get; set; }

        /// <summary>
        /// Dead units are identified by MsgFightUnitId, the same camp type and index key used by
        /// the fight buff and life change messages.
        /// </summary>
        [ProtoMember(13)]
        public List<MsgFightUnitId> levelDeadUnits { get; set; }

        [ProtoMember(6)]
        public bool isBoss { get; set; }

        [ProtoMember(12)]
        public List<MsgFightLifeChange> firstLifeChangeList { get; set; }

        /// <summary>
        /// Power and prop updates share the MsgPropUpdate type but travel as separate lists under
        /// tags 8 and 9.
        /// </summary>
        [ProtoMember(8)]
        public List<MsgPropUpdate> levelPowerUpdateList { get; set; }

        [ProtoMember(1)]
        public int tileIndex { get; set; }

        [ProtoMember(5)]
        public List<MsgFightUnit> levelMonsters { get; set; }

        [ProtoMember(3)]
        public int depth { get; set; }

        [ProtoMember(7)]
        public MsgFightProcess fightProces { get; set; }

        [ProtoMember(11)]
        public List<MsgFightBuffUpdate> firstBuffUpdateList { get; set; }

        [ProtoMember(15)]
        public bool isChuansong { get; set; }

        [ProtoMember(9)]
        public List<MsgPropUpdate> levelPropUpdateList { get; set; }

        /// <summary>
        /// endInfo nests MsgMineLevelEnd, which itself nests a MsgPlayerUpdate, so one reply can
        /// carry a player delta two levels down.
        /// </summary>
        [ProtoMember(16)]
        public MsgMineLevelEnd endInfo { get; set; }

        [ProtoMember(14)]
        public List<MsgHeroUpdate> levelHeroUpdateList { get; set; }
    }
}
