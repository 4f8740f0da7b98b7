/*
 * Fixed starting state for one hero, with the tianfu level text parsed into tianfuLevelArray
 * whenever tianfuLevelListStr is assigned.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHeroPreset : Core.DictTableBase
	{
		private string _tianfuLevelListStr;

		//英雄id
		public int dictHeroId{get;set;}
		//英雄觉醒次数
		public int juexingTimes{get;set;}
		//英雄等级
		public int level{get;set;}
		//英雄强化次数
		public int qianghuaTimes{get;set;}
		//英雄突破次数
		public int tupoTimes{get;set;}
		//英雄当前成长
		public int grow{get;set;}
		//英雄天赋技能等级
		public string tianfuLevelListStr{
			set{
				_tianfuLevelListStr = value;
				tianfuLevelArray = Split1DStrToIntArray(value);
			}
			get{return _tianfuLevelListStr;}
		}
		public int[] tianfuLevelArray{get;set;}	
	}
}
