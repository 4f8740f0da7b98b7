/*
 * Layout and rules for one mine level: size, power cost and boss, plus several tile placement
 * columns. Each column is kept as raw text and parsed, as soon as it is assigned, into a list of
 * int arrays, a list of lists, or a string array. Every string setter writes its backing field
 * before filling the derived property, so the getter always echoes the source text. The derived
 * lists also have public setters and are never written back to text, so code that edits them
 * leaves the string columns stale.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
    public class DictMineLevel : Core.DictTableBase
    {
        /// <summary>
        /// Backing fields for the text columns; each is read only by its matching getter.
        /// </summary>
        private string _fixedTileListStr;
        private string _bossTileIndexListStr;
        private string _randomTileGroupListStr;
        private string _randomTileListStr;
        private string _fillTileListStr;
        private string _backTileListStr;
        private string _planeResListStr;
        private string _clearAwardStr;

        //关卡类型（1为正常普通关卡、2为无限关卡）
        public int levelType { get; set; }
        //所属章节id（兼容无限关卡）
        public int chapterId { get; set; }
        //当前关卡所属战役id
        public int sectionId { get; set; }
        //无限关卡id（1为首次闯关、2为2次闯、以此类推）
        public int wuxianLevelId { get; set; }
        //关卡中Boss的配置表Id（不计算Boss属性加成，其中战力默认+300）
        public int bossId { get; set; }
        //宽
        public int width { get; set; }
        //高
        public int height { get; set; }
        //消耗体力
        public int costPower { get; set; }
        //普通地砖（4x4，其中12为内侧矩阵11的对应被动技能的编号，不要求按顺序提供）
        public string fixedTileListStr
        {
            set
            {
                _fixedTileListStr = value;
                // Parsed into a List<int[]>, the same shape used for the boss, random, fill, back
                // and award columns, so all of them share the two-dimensional format.
                fixedTileList = Split2DStrToIntArrayList(value);
            }
            get { return _fixedTileListStr; }
        }
        public List<int[]> fixedTileList { get; set; }
        //boss地砖所在坐标（形式：行_列、行_列，下划线为值间隔，下标均从0开始）
        public string bossTileIndexListStr
        {
            set
            {
                _bossTileIndexListStr = value;
                // Entries are read with the same helper as the tile lists, so coordinates arrive
                // as int arrays and are not range-checked against width or height here.
                bossTileIndexList = Split2DStrToIntArrayList(value);
            }
            get { return _bossTileIndexListStr; }
        }
        public List<int[]> bossTileIndexList { get; set; }
        //带权重随机地砖组（不固定出现在某一位置上,一个组里的数字的最大行列一致，用于竖划时）
        public string randomTileGroupListStr
        {
            set
            {
                _randomTileGroupListStr = value;
                // The only column parsed at three levels, into a List<List<int[]>>, so each outer
                // entry is itself a list of int arrays.
                randomTileGroupList = Split3DStrToIntArrayList(value);
            }
            get { return _randomTileGroupListStr; }
        }
        public List<List<int[]>> randomTileGroupList { get; set; }

        //带权重随机地砖（不固定出现在某一位置上，直接制定随机地砖，不受地砖组控制，用于横划时）
        public string randomTileListStr
        {
            set
            {
                _randomTileListStr = value;
                // Uses the flat two-level parse, unlike randomTileGroupListStr, so its entries are
                // not grouped.
                randomTileList = Split2DStrToIntArrayList(value);
            }
            get { return _randomTileListStr; }
        }
        public List<int[]> randomTileList { get; set; }

        //填充地砖（数量由格子数量和固定地砖数量、篇额外数量共同决定，用于格子不满时填充格子，如果没有则表示6x6格子数量必须大于固定11的数量，平台端调试），位置一定要注明否则无效
        public string fillTileListStr
        {
            set
            {
                _fillTileListStr = value;
                // Rebuilt on each assignment like the other tile columns; reading fillTileList
                // never re-parses.
                fillTileList = Split2DStrToIntArrayList(value);
            }
            get { return _fillTileListStr; }
        }
        public List<int[]> fillTileList { get; set; }
        //纯杂物地砖材质
        public string backTileListStr
        {
            set
            {
                _backTileListStr = value;
                // Parsed with the same helper as the fixed and fill tiles.
                backTileList = Split2DStrToIntArrayList(value);
            }
            get { return _backTileListStr; }
        }
        public List<int[]> backTileList { get; set; }
        //惯用buff， null 或 0表示无
        public int powerOverBuffId { get; set; }
        //结束飞机的资源名，用“；”间隔
        public string planeResListStr
        {
            set
            {
                _planeResListStr = value;
                // Split on ";" through Split1DStr, so the text must use that separator rather than
                // the "_" used for the names table.
                planeResArray = Split1DStr(value, ";");
            }
            get { return _planeResListStr; }
        }
        public string[] planeResArray { get; set; }
        public int yaoshiCount { get; set; }
        //关卡通关奖励
        public string clearAwardStr
        {
            set
            {
                _clearAwardStr = value;
                // Award text is parsed once per assignment; reading clearAwardList does not parse
                // it again.
                clearAwardList = Split2DStrToIntArrayList(value);
            }
            get { return _clearAwardStr; }
        }
        public List<int[]> clearAwardList { get; set; }
    }
}
