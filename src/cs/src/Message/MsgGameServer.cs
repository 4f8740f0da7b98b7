/*
 * Protobuf server list entry in the GallaTra.Message namespace: numeric id, IP string, server name
 * and name strings, a description, and the isNew and isOpened flags.
 */
namespace GallaTra.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgGameServer
    {
        [ProtoMember(2)]
        public string ip { get; set; }

        [ProtoMember(6)]
        public bool isNew { get; set; }

        [ProtoMember(7)]
        public bool isOpened { get; set; }

        [ProtoMember(1)]
        public int id { get; set; }

        [ProtoMember(4)]
        public string name { get; set; }

        [ProtoMember(3)]
        public string serverName { get; set; }

        [ProtoMember(5)]
        public string descr { get; set; }
    }
}
