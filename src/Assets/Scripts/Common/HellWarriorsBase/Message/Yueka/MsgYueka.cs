/*
 * Protobuf-net bundle of a vip level and four countdown timers; PushRecharge dispatches each timer
 * through its own signal.
 */
using ProtoBuf;

namespace HellWarriorsBase.Message
{
    [ProtoContract]
    public class MsgYueka
    {
        [ProtoMember(1)]
        public int vipLevel { get; set; }

        /// <summary>
        /// Paired with vipLevel when dispatched through VipEndTimeUpSignal.
        /// </summary>
        [ProtoMember(2)]
        public MsgCountDownTimeUp yuekaTimeUp { get; set; }
        [ProtoMember(3)]
        public MsgCountDownTimeUp wuxianLevelTimeUp { get; set; }
        [ProtoMember(4)]
        public MsgCountDownTimeUp yuanlizhaohuanTimeUp { get; set; }
        [ProtoMember(5)]
        public MsgCountDownTimeUp pvpRankTimpUp { get; set; }
    }
}
