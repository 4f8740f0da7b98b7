/*
 * Protobuf mail message keyed by a long id, with a language text id, remaining days, and lists of
 * attached props and heroes that reuse the MsgProp and MsgHero contracts.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgEmail
    {
        [ProtoMember(1)]
        public long id { get; set; }

        [ProtoMember(3)]
        public int remainDays { get; set; }

        [ProtoMember(2)]
        public int languageTextId { get; set; }

        [ProtoMember(5)]
        public List<MsgProp> props { get; set; }

        [ProtoMember(4)]
        public List<MsgHero> heros { get; set; }
    }
}
