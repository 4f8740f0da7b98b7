/*
 * Presentation settings for a buff type: effect and sound names, a position-update flag, a hud
 * number mode, a keep duration and two effect ids. All of them are plain values with no parsing.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
    public class DictSkillBuffType : Core.DictTableBase
    {
        //播放的特效,当为10时，客户端是根据参数后的source（Model）对象来播放的 
        public string appearEffect { get; set; }
        //播放的声音
        public string appearSound { get; set; }
        //是否需要更新特效位置，0不更新，1实时更新（为秒锋画受击特效选项而加）
        public int effectPosUpdateBool { get; set; }
        //伤害数字类型，0没效果，1表示减少，2增加
        public int hudNumberType { get; set; }
        //时长，下面是有效参数，如已经变成参数值为多少，用于buff时长为多少毫秒的
        public int buffKeep { get; set; }
        //只选6种,临时buff的特效.一次性的.
        public int buffEffect { get; set; }
        //飞字
        public int flyWord { get; set; }
    }
}
