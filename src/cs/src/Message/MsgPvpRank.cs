/*
 * Protobuf PVP ranking state: the player's ranking, two MsgPvpRankEnemy lists (fightList and
 * topList), refresh and cd countdown timers, and the duihuanHeroGenList ints.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgPvpRank
    {
        [ProtoMember(4)]
        public MsgCountDownTimeUp cdTimeUp { get; set; }

        [ProtoMember(3)]
        public MsgCountDownTimeUp refreshTimeUp { get; set; }

        [ProtoMember(2)]
        public List<MsgPvpRankEnemy> fightList { get; set; }

        [ProtoMember(5)]
        public List<MsgPvpRankEnemy> topList { get; set; }

        [ProtoMember(6)]
        public List<int> duihuanHeroGenList { get; set; }

        [ProtoMember(1)]
        public int ranking { get; set; }
    }
}
