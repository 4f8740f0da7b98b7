/*
 * Row for one juexing step within a level group, holding gold and item costs, a fight value and
 * bonus attributes. attributeListStr is parsed into a dictionary of int arrays keyed by int, and
 * costPropListStr into a list of int arrays; each is rebuilt only when its string is assigned.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHeroJuexing : Core.DictTableBase
	{
		private string _attributeListStr;
		private string _costPropListStr;


		//当前觉醒等级
		public int juexingTimes{get;set;}
		//开始升级等级
		public int startLevel{get;set;}
		//觉醒属性（类型，加成值）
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
		//花费银币
		public int costGold{get;set;}
		//花费道具
		public string costPropListStr{
			set{
				_costPropListStr = value;
				costPropList = Split2DStrToIntArrayList(value);
			}
			get{return _costPropListStr;}
		}
		public List<int[]> costPropList{get;set;}
		//等级组id
		public int levelGroupId{get;set;}
	}
}
