/*
 * Level-up row within a level group holding a gold cost, a fight value and attributes; the
 * attribute text becomes an int-keyed dictionary of int arrays whenever it is assigned.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHeroLevel : Core.DictTableBase
	{
		private string _attributeListStr;

		//觉醒时已升级次数
		public int juexingTimes{get;set;}
		public int level{get;set;}
		//升到该级需要银币
		public int costGold{get;set;}
		//增加属性
		public string attributeListStr{
			set{
				_attributeListStr = value;
				attributeDict = Split2DStrToIntArrayDict(value);
			}
			get{return _attributeListStr;}
		}
		public Dictionary<int,int[]> attributeDict{get;set;}
		//战力
		public int fight{get;set;}
		//等级组id
		public int levelGroupId{get;set;}
	}
}
