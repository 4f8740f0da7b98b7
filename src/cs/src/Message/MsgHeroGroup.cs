/*
 * Protobuf hero group: an ordered list of hero ids, the group fight value, a per-group attribute
 * dictionary and a list of MsgComboSkillActiveState entries.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgHeroGroup
    {
        [ProtoMember(1)]
        public List<long> heroIdList { get; set; }

        [ProtoMember(3)]
        public List<MsgComboSkillActiveState> comboSkillActiveState { get; set; }

        [ProtoMember(2)]
        public long fight { get; set; }

        [ProtoMember(4)]
        public Dictionary<int, int[]> attributeDict { get; set; }
    }
}
