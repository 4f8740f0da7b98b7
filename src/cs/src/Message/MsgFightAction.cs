/*
 * Protobuf record of one fight action: trigger time, the acting side by camp type and index, the
 * skill id and an isXiezhu flag.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgFightAction
    {
        [ProtoMember(4)]
        public int attackCampIndex { get; set; }

        [ProtoMember(3)]
        public int attackCampType { get; set; }

        [ProtoMember(2)]
        public bool isXiezhu { get; set; }

        /// <summary>
        /// The buff updates and life changes attached to this action are sent as nested message
        /// lists.
        /// </summary>
        [ProtoMember(6)]
        public List<MsgFightBuffUpdate> buffUpdates { get; set; }

        [ProtoMember(5)]
        public int skillId { get; set; }

        [ProtoMember(1)]
        public int triggerTime { get; set; }

        [ProtoMember(7)]
        public List<MsgFightLifeChange> lifeChanges { get; set; }
    }
}
