/*
 * Protobuf snapshot of a player: id, name, vip level, max fight, heroes and props keyed by long
 * id, hero groups with curGroupIndex, progress fields for chapters and levels, unlock flags,
 * recharge counts, a mail list and several countdown timers.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    /// <summary>
    /// HeroJinengObject fetches this object from DataManager and passes it, together with a long
    /// hero id, to PlayerUtil.GetHero.
    /// </summary>
    [ProtoContract]
    public class MsgPlayer
    {
        /// <summary>
        /// Seven fields share MsgCountDownTimeUp, under tags 11, 12, 15, 19, 20, 21 and 25, each
        /// pairing a refresh count with a double waiting time.
        /// </summary>
        [ProtoMember(25)]
        public MsgCountDownTimeUp buyJinbiTimesRefreshTimeUp { get; set; }

        [ProtoMember(12)]
        public MsgCountDownTimeUp yuanliZhaohuanTimeUp { get; set; }

        /// <summary>
        /// Tags run from 1 to 25, and the declaration order has no bearing on the encoding; only
        /// the ProtoMember numbers do.
        /// </summary>
        [ProtoMember(1)]
        public long maxFight { get; set; }

        [ProtoMember(2)]
        public int maxGroupHeroCount { get; set; }

        [ProtoMember(5)]
        public Dictionary<long, MsgProp> propDict { get; set; }

        [ProtoMember(6)]
        public int openedMaxChapterId { get; set; }

        [ProtoMember(7)]
        public List<int> completedPutongLevelList { get; set; }

        [ProtoMember(21)]
        public MsgCountDownTimeUp mianbaoAddCdTimeUp { get; set; }

        [ProtoMember(9)]
        public List<MsgHeroGroup> heroGroups { get; set; }

        [ProtoMember(10)]
        public int curGroupIndex { get; set; }

        /// <summary>
        /// Unlock state is a plain bool array here, while MsgPlayerUpdate delivers unlock changes
        /// as a separate MsgUnlockUpdate list.
        /// </summary>
        [ProtoMember(14)]
        public bool[] unlockArray { get; set; }

        [ProtoMember(17)]
        public string name { get; set; }

        [ProtoMember(18)]
        public int[] rechargeTimesArray { get; set; }

        [ProtoMember(22)]
        public long id { get; set; }

        [ProtoMember(4)]
        public Dictionary<long, MsgHero> heroDict { get; set; }

        [ProtoMember(15)]
        public MsgCountDownTimeUp emailRefreshTimeUp { get; set; }

        [ProtoMember(3)]
        public int vipLevel { get; set; }

        [ProtoMember(8)]
        public int completedMaxWuxianLevelId { get; set; }

        [ProtoMember(11)]
        public MsgCountDownTimeUp wuxianLevelTimeUp { get; set; }

        [ProtoMember(13)]
        public List<int> yuanliZhaohuanHeroGenList { get; set; }

        [ProtoMember(16)]
        public List<MsgEmail> emailList { get; set; }

        [ProtoMember(20)]
        public MsgCountDownTimeUp buyMianbaoTimesRefreshTimeUp { get; set; }

        [ProtoMember(23)]
        public List<int> gettedHeroGroupList { get; set; }

        [ProtoMember(19)]
        public MsgCountDownTimeUp yuekaTimeUp { get; set; }

        [ProtoMember(24)]
        public int[] tileGuideTimesArray { get; set; }
    }
}
