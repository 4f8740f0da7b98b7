/*
 * Baoxiang row for one chapter and week, holding an icon, total and special counts, cost and type,
 * plus two gen group columns that are parsed into int arrays on assignment. The two arrays list
 * ids for the special and the other hero gen groups, and each one changes only when its string
 * setter runs or when it is assigned directly.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHuodongBaoxiang : Core.DictTableBase
	{
		private string _specialHeroGenGroupStr;
		private string _otherHeroGenGroupStr;

		//资源名
		public string icon{get;set;}
		//总次数
		public int allTimes{get;set;}
		//特殊英雄产出组
		public string specialHeroGenGroupStr{
            set {
				_specialHeroGenGroupStr = value;
				specialHeroGenGroupArray = Split1DStrToIntArray(value);
			}
			get{return _specialHeroGenGroupStr;}
		}
		public int[] specialHeroGenGroupArray{get;set;}
		//特殊英雄次数
		public int specialTimes{get;set;}
		//其它英雄产出组
		public string otherHeroGenGroupStr{
			set{
				_otherHeroGenGroupStr = value;
				otherHeroGenGroupArray = Split1DStrToIntArray(value);
			}
			get{return _otherHeroGenGroupStr;}
		}
		public int[] otherHeroGenGroupArray{get;set;}
		//开启消耗紫钻
		public int cost{get;set;}
		//对应宝箱类型
		public int baoxiangType{get;set;}
		//章节ID
		public int dictChapterId{get;set;}
		//周
		public int week{get;set;}
	}
}
