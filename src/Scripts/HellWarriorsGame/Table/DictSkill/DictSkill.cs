/*
 * Skill row for one skillId at one level, with trigger settings, chance, use count, attack type
 * and comboId, plus two text columns parsed on assignment. buffIdListStr becomes an int array and
 * attributeListStr an int-keyed dictionary of int arrays.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictSkill : Core.DictTableBase
	{
		private string _buffIdListStr;
		private string _attributeListStr;

		//技能资源
		public string icon{get;set;}
		//技能id
		public int skillId{get;set;}
		//技能等级
		public int level{get;set;}
		//触发时机
		public int triggerTime{get;set;}
		//触发时机的配置
		public int triggerTimeData{get;set;}
		//触发概率（0~100）
		public int gailv{get;set;}
		//释放次数（0表示无限次）
		public int times{get;set;}
        //buff列表  按先后顺序释放 
        public string buffIdListStr { 
			set{
				_buffIdListStr = value;
				buffIdArray = Split1DStrToIntArray(value);
			}
            get { return _buffIdListStr; }
        }
		public int[] buffIdArray{get;set;}
		//如果该技能哪个属性加成百分比，如不加该字段，null表示没有加成 属性id_加成百分比|属性id_加成百分比
		public string attributeListStr{
			set{
				_attributeListStr = value;
				attributeDict = Split2DStrToIntArrayDict(value);
			}
			get{return _attributeListStr;}
		}
		/// <summary>
		/// Reading this when attributeListStr was never assigned returns the property default,
		/// null.
		/// </summary>
		public Dictionary<int,int[]> attributeDict{get;set;}
		//技能攻击类型
		public int attackType{get;set;}
		//组合id
        public int comboId { get; set; }
    }
}
