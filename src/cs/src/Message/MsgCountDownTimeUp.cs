/*
 * Protobuf countdown pairing a refresh count (tag 1) with a waiting time stored as a double (tag
 * 2).
 */
namespace HellWarriorsBase.Message
{
    using ProtoBuf;

    [ProtoContract]
    public class MsgCountDownTimeUp
    {
        [ProtoMember(1)]
        public int refreshTimes { get; set; }

        [ProtoMember(2)]
        public double waitingTime { get; set; }
    }
}
