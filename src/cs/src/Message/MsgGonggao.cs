/*
 * Protobuf notice message: a flag for whether to show it, plus a title string and a content
 * string.
 */
namespace GallaTra.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgGonggao
    {
        [ProtoMember(2)]
        public string title { get; set; }

        [ProtoMember(3)]
        public string content { get; set; }

        [ProtoMember(1)]
        public bool isShowGonggao { get; set; }
    }
}
