/*
 * Protobuf player delta: lists of prop, hero, unlock and mail updates, new maxFight and
 * openedMaxChapterId values, and additions to the gettedHeroGroup list.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgPlayerUpdate
    {
        [ProtoMember(3)]
        public List<MsgUnlockUpdate> unlockUpdateList { get; set; }

        [ProtoMember(6)]
        public long maxFight { get; set; }

        [ProtoMember(7)]
        public int openedMaxChapterId { get; set; }

        [ProtoMember(8)]
        public List<int> gettedHeroGroupAddList { get; set; }

        [ProtoMember(1)]
        public List<MsgPropUpdate> propUpdateList { get; set; }

        [ProtoMember(5)]
        public List<MsgEmailUpdate> emailUpdateList { get; set; }

        [ProtoMember(2)]
        public List<MsgHeroUpdate> heroUpdateList { get; set; }

        /// <summary>
        /// Group fight values arrive as a long array, matching the long fight field on
        /// MsgHeroGroup.
        /// </summary>
        [ProtoMember(4)]
        public long[] groupFights { get; set; }
    }
}
