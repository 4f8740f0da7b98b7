/*
 * Monster config row laid out like the hero table, with quality, art, grow, fight, camp and effect
 * ids, plus four text columns parsed on assignment. The two diejia columns become int-to-int
 * dictionaries, attributeListStr becomes an int-keyed dictionary of int arrays, and skillListStr
 * becomes an int array. fight is a long here, unlike the int fight fields of the hero step tables.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictMonster : Core.DictTableBase
	{
		private string _diejiaAliveListStr;
		private string _diejiaDeadListStr;
		private string _attributeListStr;
		private string _skillListStr;

		//怪兽品质
		public int quality{get;set;}
		//小图标
		public string icon{get;set;}
		//大图资源
		public string resName{get;set;}
		//成长
		public int grow{get;set;}
		//将领存活时给予兵的加成(dictHeroId,万分比)
		public string diejiaAliveListStr{
			set{
				_diejiaAliveListStr = value;
				// Same parser as diejiaDeadDict, so both columns must share one text format.
				diejiaAliveDict = Split1DStrToIntDict(value);
			}
			get{return _diejiaAliveListStr;}
		}
		public Dictionary<int,int> diejiaAliveDict{get;set;}
		//将领死亡时给予兵的加成(dictMonsterId,万分比)
		public string diejiaDeadListStr{
			set{
				_diejiaDeadListStr = value;
				diejiaDeadDict = Split1DStrToIntDict(value);
			}
			get{return _diejiaDeadListStr;}
		}
		public Dictionary<int,int> diejiaDeadDict{get;set;}
		//基础属性(dictAttribute(继承DictFightAttributeLin的ID),数值加成)
		public string attributeListStr{
			set{
				_attributeListStr = value;
				attributeDict = Split2DStrToIntArrayDict(value);
			}
			get{return _attributeListStr;}
		}
		public Dictionary<int,int[]> attributeDict{get;set;}
		//普攻BuffID
		public int pugongBuffId{get;set;}
		//技能列表
		public string skillListStr{
			set{
				_skillListStr = value;
				// Rebuilt on every assignment; a direct write to skillArray does not change
				// skillListStr.
				skillArray = Split1DStrToIntArray(value);
			}
			get{return _skillListStr;}
		}
		public int[] skillArray{get;set;}
		//战斗力服务器特别属性
		public long fight{get;set;}
		//阵营类型
		public int campType{get;set;}
		//角色动效ID
		public int roleEffectId{get;set;}

	}
}
