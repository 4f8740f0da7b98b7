using System.Collections.Generic;
using ProtoBuf;

namespace HellWarriorsBase.Message
{
    /// <summary>
    /// 活动消息类
    /// </summary>
    [ProtoContract]
    public class MsgHuodong
    {
        /// <summary>
        /// 购买对应活动宝箱id活动剩余次数
        /// </summary>
        [ProtoMember(1)]
        public int[] buyBaoxiangRemainTimesArray { get; set; }

        /// <summary>
        /// 活动宝箱id列表
        /// </summary>
        [ProtoMember(2)]
        public List<int> buyBaoxiangIdList { get; set; }

        /// <summary>
        /// 购买对应活动资源id活动剩余次数
        /// </summary>
        [ProtoMember(3)]
        public int[] buyZiyuanRemainTimesArray { get; set; }

        /// <summary>
        /// 活动资源id列表
        /// </summary>
        [ProtoMember(4)]
        public List<int> buyZiyuanIdList { get; set; }

        /// <summary>
        /// 活动宝箱刷新次数及剩余时间
        /// </summary>
        [ProtoMember(5)]
        public MsgCountDownTimeUp huodongBaoxiangRefreshTimeUp { get; set; }

        /// <summary>
        /// 活动资源刷新次数及剩余时间
        /// </summary>
        [ProtoMember(6)]
        public MsgCountDownTimeUp huodongZiyuanRefreshTimeUp { get; set; }

    }
}
