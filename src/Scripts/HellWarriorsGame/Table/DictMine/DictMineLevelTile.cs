/*
 * Tile definition row with a power cost, hit count, art names, effects and sounds, plus ten text
 * columns. The boss, monster, prop, attribute, buff and hero columns and colorRange are parsed
 * into List<int[]>, while the heian, huoba and chuansong columns become int arrays. Each setter
 * stores the text in its backing field and at once rebuilds the matching collection, so the
 * getters return the source text unchanged. colorRange breaks the naming pattern: it is itself the
 * raw text column, backed by _colorRange, and its parsed form is colorList.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
    public class DictMineLevelTile : Core.DictTableBase
    {
        /// <summary>
        /// Raw text for each parsed column; each is read only by its own getter.
        /// </summary>
        private string _bossListStr;
        private string _monsterListStr;
        private string _propListStr;
        private string _attributeListStr;
        private string _buffListStr;
        private string _heroListStr;
        private string _heianStr;
        private string _huobaStr;
        private string _chuansongStr;
        private string _colorRange;


        //引导地砖完美消除需要消耗体力数
        public int costPower { get; set; }
        //各类地砖规范（数量1_个数1,XXX;数量2_个数2,XXX)
        public string bossListStr 
        {
            // Stores the text, then rebuilds bossArrayList, so bossArrayList always matches the
            // last assigned text unless it is set directly.
            set{
                _bossListStr = value;
                bossArrayList = Split2DStrToIntArrayList(value);
            }
            get { return _bossListStr; }
        }
        public List<int[]> bossArrayList { get; set; }
        /// <summary>
        /// Monster, prop, attribute, buff and hero columns below all use the same store-then-parse
        /// setter with the two-dimensional helper.
        /// </summary>
        public string monsterListStr
        {
            set
            {
                _monsterListStr = value;
                monsterArrayList = Split2DStrToIntArrayList(value);
            }
            get { return _monsterListStr; }
        }
        public List<int[]> monsterArrayList { get; set; }
        public string propListStr
        {
            set
            {
                _propListStr = value;
                propArrayList = Split2DStrToIntArrayList(value);
            }
            get { return _propListStr; }
        }
        public List<int[]> propArrayList { get; set; }
        public string attributeListStr
        {
            set
            {
                _attributeListStr = value;
                attributeArrayList = Split2DStrToIntArrayList(value);
            }
            get { return _attributeListStr; }
        }
        public List<int[]> attributeArrayList { get; set; }
        public string buffListStr
        {
            set
            {
                _buffListStr = value;
                buffArrayList = Split2DStrToIntArrayList(value);
            }
            get { return _buffListStr; }
        }
        public List<int[]> buffArrayList { get; set; }
        public string heroListStr
        {
            set
            {
                _heroListStr = value;
                heroArrayList = Split2DStrToIntArrayList(value);
            }
            get { return _heroListStr; }
        }
        public List<int[]> heroArrayList { get; set; }
        /// <summary>
        /// Unlike the list columns above, the heian, huoba and chuansong texts are parsed flat into
        /// int arrays with Split1DStrToIntArray.
        /// </summary>
        public string heianStr
        {
            set
            {
                _heianStr = value;
                heianArray = Split1DStrToIntArray(value);
            }
            get { return _heianStr; }
        }
        public int[] heianArray { get; set; }
        public string huobaStr
        {
            set
            {
                _huobaStr = value;
                huobaArray = Split1DStrToIntArray(value);
            }
            get { return _huobaStr; }
        }
        public int[] huobaArray { get; set; }
        public string chuansongStr
        {
            set
            {
                _chuansongStr = value;
                chuansongArray = Split1DStrToIntArray(value);
            }
            get { return _chuansongStr; }
        }
        public int[] chuansongArray { get; set; }
        //被攻击次数（c代表用过技能一次杀死）
        public int hitTimes { get; set; }
        //资源名
        public string resName { get; set; }

        //用来创建怪物地砖的怪物，当类别是怪物是此参数才有意义
        public int resMonsterId { get; set; }
        //杂物地砖有此属性
        //可得道具地砖材质
        public string propResName { get; set; }
        //杂物随被点击的剩余次数关联变化的材质
        public string remainResName { get; set; }
        //色阶规范，红绿蓝白灰橙六种颜色的波动一定范围取值，否则原始色采样
        public string colorRange
        {
            // Named without the Str suffix, yet it is the raw text column; the parsed result lives
            // in colorList.
            set
            {
                _colorRange = value;
                // Parsed with the two-dimensional helper, so the colour entries arrive as int
                // arrays in a list.
                colorList = Split2DStrToIntArrayList(value);
            }
            get { return _colorRange; }
        }
        /// <summary>
        /// Null until colorRange is first assigned, unless it is set directly.
        /// </summary>
        public List<int[]> colorList { get; set; }

        //怪物地砖有此参数
        //击打地砖受击后的特效
        public string beHitEffect { get; set; }
        //死亡特效
        public string deadEffect { get; set; }
        //击打地砖受击后的音效
        public string beHitSound { get; set; }
        //死亡音效
        public string deadSound { get; set; }
        //触发的步骤引导
        public int tileGuideId { get; set; }
    }
}
