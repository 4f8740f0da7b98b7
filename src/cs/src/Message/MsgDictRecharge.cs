/*
 * Protobuf recharge entry: id, name and description, a prop id and count, first-time count and
 * text, product id, currency type, and the float fields price and rmb.
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    /// <summary>
    /// Properties are declared out of tag order; protobuf-net matches them by ProtoMember number,
    /// so the tags must stay fixed for existing data to decode.
    /// </summary>
    [ProtoContract]
    public class MsgDictRecharge
    {
        [ProtoMember(7)]
        public string firstDescr { get; set; }

        [ProtoMember(6)]
        public int firstAddCount { get; set; }

        [ProtoMember(9)]
        public string currencyType { get; set; }

        [ProtoMember(3)]
        public string descr { get; set; }

        [ProtoMember(1)]
        public int id { get; set; }

        [ProtoMember(2)]
        public string name { get; set; }

        [ProtoMember(12)]
        public string propRate { get; set; }

        [ProtoMember(5)]
        public int propCount { get; set; }

        [ProtoMember(4)]
        public int propId { get; set; }

        [ProtoMember(10)]
        public float price { get; set; }

        [ProtoMember(11)]
        public float rmb { get; set; }

        [ProtoMember(8)]
        public string productId { get; set; }
    }
}
