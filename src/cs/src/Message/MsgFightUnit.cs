/*
 * Protobuf snapshot of one fight unit: name, icon, resource name, role effect id and quality, plus
 * current and maximum life and a dead flag.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class MsgFightUnit
    {
        /// <summary>
        /// The buff dictionary maps int keys to int values and is serialized by protobuf-net as
        /// repeated key/value entries.
        /// </summary>
        [ProtoMember(5)]
        public Dictionary<int, int> buffDict { get; set; }

        [ProtoMember(7)]
        public int roleEffectId { get; set; }

        [ProtoMember(6)]
        public string name { get; set; }

        [ProtoMember(9)]
        public string icon { get; set; }

        [ProtoMember(1)]
        public bool isDead { get; set; }

        [ProtoMember(3)]
        public int maxLife { get; set; }

        [ProtoMember(4)]
        public int curLife { get; set; }

        [ProtoMember(8)]
        public int quality { get; set; }

        [ProtoMember(2)]
        public string resName { get; set; }
    }
}
