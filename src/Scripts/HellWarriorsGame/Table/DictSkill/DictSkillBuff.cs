using UnityEngine;

namespace HellWarriorsBase.Table
{
    /// <summary>
    /// Buff row holding a hit rule, target filters, buffType, override id and level, and a
    /// parameter text column. buffDataStr is parsed into buffDataArray whenever it is assigned;
    /// this class does not interpret the array, whose meaning is left to the code that reads it.
    /// </summary>
    public class DictSkillBuff : Core.DictTableBase
    {
        private string _buffDataStr;

        //只有buffType为1或者8的buff有此属性，是否是抓得住命中就是命中(0不命中(若为闪避也算命中)，1命中,2闪避命中，3必中)
        public int hitBool { get; set; }
        //不配或为0为不用判断
        public int targetType { get; set; }
        //不配或为0为不用判断
        public int targetCount { get; set; }
        //buff类型,第一个buff为影响类型
        public int buffType { get; set; }
        //buff特效覆盖id,若高于队列里的值，则播放动画
        public int overrideId { get; set; }
        //buff等级
        public int overrideLevel { get; set; }
        //buff参数
        public string buffDataStr
        {
            set
            {
                _buffDataStr = value;
                buffDataArray = Split1DStrToIntArray(value);
            }
            get
            {
                return _buffDataStr;
            }
        }
        /// <summary>
        /// Null until buffDataStr is first set, unless it is assigned directly.
        /// </summary>
        public int[] buffDataArray { get; set; }
    }
}
