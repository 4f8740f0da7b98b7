/*
 * One qianghua step per level group, with a fight value, success rate, item cost and attribute
 * bonus. costPropListStr becomes a list of int arrays and attributeListStr an int-keyed dictionary
 * of int arrays, each rebuilt when its own string is assigned.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHeroQianghua : Core.DictTableBase
	{
		private string _costPropListStr;
		private string _attributeListStr;

		//强化进度
		public int qianghuaTimes{get;set;}
		//战力
		public int fight{get;set;}
		//消耗道具
		public string costPropListStr{
			set{
				_costPropListStr = value;
				costPropList = Split2DStrToIntArrayList(value);
			}
			get{return _costPropListStr;}
		}
		public List<int[]> costPropList{get;set;}
		//成功率
		public int chenggonglv{get;set;}
		//加成属性
		public string attributeListStr{
			set{
				_attributeListStr = value;
				attributeDict = Split2DStrToIntArrayDict(value);
			}
			get{return _attributeListStr;}
		}
		public Dictionary<int,int[]> attributeDict{get;set;}
		//等级组id
		public int levelGroupId{get;set;}
	}
}
