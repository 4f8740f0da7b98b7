/*
 * Protobuf hero record: a long instance id, a dictId into static hero data, level, the counters
 * juexingTimes, qianghuaTimes and tupoTimes, grow, an attribute dictionary, a talent level array
 * and several fight values.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgHero
    {
        [ProtoMember(11)]
        public long levelFight { get; set; }

        [ProtoMember(4)]
        public int level { get; set; }

        [ProtoMember(6)]
        public int tupoTimes { get; set; }

        [ProtoMember(9)]
        public int grow { get; set; }

        [ProtoMember(3)]
        public int juexingTimes { get; set; }

        /// <summary>
        /// HeroJinengObject passes attributeDict together with grow to HeroUtil to get life and
        /// attack, and looks up dictId through DbManager as a DictHero.
        /// </summary>
        [ProtoMember(7)]
        public Dictionary<int, int[]> attributeDict { get; set; }

        [ProtoMember(10)]
        public int[] tianfuLevelArray { get; set; }

        [ProtoMember(13)]
        public int qianghuaFight { get; set; }

        [ProtoMember(2)]
        public int dictId { get; set; }

        [ProtoMember(8)]
        public long fight { get; set; }

        [ProtoMember(12)]
        public long juexingFight { get; set; }

        [ProtoMember(5)]
        public int qianghuaTimes { get; set; }

        [ProtoMember(1)]
        public long id { get; set; }
    }
}
