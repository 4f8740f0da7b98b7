/*
 * Hero generation row stating which hero a gen group can yield, its weight, and two tianfu level
 * range columns that are parsed into int arrays when set. Both range columns follow the same
 * raw-string-then-parse pattern, so each array is only as current as its last string assignment.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHeroGen : Core.DictTableBase
	{
		private string _specialTianfuLevelRangeStr;
		private string _otherTianfuLevelRangeStr;

		//英雄产出组id
		public int genGroupId{get;set;}
		//英雄id
        public int dictHeroId { get; set; }
		//产出概率(0~1000)
		public int weight{get;set;}
		//随机产出后天赋技能等级的个数和随机等级范围
        public string specialTianfuLevelRangeStr {
            set {
				_specialTianfuLevelRangeStr = value;
				specialTianfuLevelRange = Split1DStrToIntArray(value);
			}
			get{return _specialTianfuLevelRangeStr;}
		}
		public int[] specialTianfuLevelRange{get;set;}
		//随机产出后天赋技能等级的个数和随机等级范围
		public string otherTianfuLevelRangeStr{
			set{
				_otherTianfuLevelRangeStr = value;
				otherTianfuLevelRange = Split1DStrToIntArray(value);
			}
			get{return _otherTianfuLevelRangeStr;}
		}
		public int[] otherTianfuLevelRange{get;set;}
	}
}
