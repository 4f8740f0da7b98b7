/*
 * Per-hero config row where plain values such as quality, art, level caps, costs and sounds sit
 * beside text columns, and each text column is parsed into a ready-to-use array, list or
 * dictionary the moment it is assigned. Every string setter stores the raw text in its backing
 * field first and then replaces its derived collection, so the getter returns the exact source
 * text while the collection reflects the last assignment. The derived properties have public
 * setters too, so writing one directly does not update its string, and the two can drift apart.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHero : Core.DictTableBase
	{
		/// <summary>
		/// Backing fields for the text columns; each is read only by its own getter.
		/// </summary>
		private string _growRangeStr;
		private string _diejiaAliveListStr;
		private string _diejiaDeadListStr;
		private string _skillListStr;
		private string _comboSkillListStr;
		private string _tianfuListStr;
		private string _jingjiShopCostStr;

		//英雄品质
		public int quality{get;set;}
		//小图标
		public string icon{get;set;}
		//大图资源
		public string resName{get;set;}
		//能力值浮动
		public string growRangeStr{
			set{
				_growRangeStr = value;
				// Recomputed on every assignment, even when the same text is assigned again.
				growRange = Split1DStrToIntArray(value);
			}
			get{return _growRangeStr;}
		}
		public int[] growRange{get;set;}
		//最大等级
		public int maxLevel{get;set;}
		//最大觉醒次数
		public int maxJuexingTimes{get;set;}
		//最大强化次数
		public int maxQianghuaTimes{get;set;}
		//最多突破次数
		public int maxTupoTimes{get;set;}
		//将领存活时给予兵的加成(dictHeroId,万分比)
		public string diejiaAliveListStr{
			set{
				_diejiaAliveListStr = value;
				// Split1DStrToIntDict turns this one-dimensional text into an int-to-int map;
				// diejiaDeadListStr uses the same parser, so both columns need the same format.
				diejiaAliveDict = Split1DStrToIntDict(value);
			}
			get{return _diejiaAliveListStr;}
		}
		public Dictionary<int,int> diejiaAliveDict{get;set;}
		//将领死亡时给予兵的加成(dictHeroId,万分比)
		public string diejiaDeadListStr{
			set{
				_diejiaDeadListStr = value;
				diejiaDeadDict = Split1DStrToIntDict(value);
			}
			get{return _diejiaDeadListStr;}
		}
		public Dictionary<int,int> diejiaDeadDict{get;set;}
		//普攻BuffID
		public int pugongBuffId{get;set;}
		//技能列表(只能配组合技能，除最后一个组合技能的其它技能的技能等级必须为1)
		public string skillListStr{
			set{
				_skillListStr = value;
				// Parsed the same way as the comboSkill and tianfu columns, each into its own int
				// array.
				skillArray = Split1DStrToIntArray(value);
			}
			get{return _skillListStr;}
		}
		public int[] skillArray{get;set;}
		//连击技能（评价：两者的配比，两个英雄是越Man的越分离，越相似的越一起出，他们必须是同一主动技能）
		public string comboSkillListStr{
			set{
				_comboSkillListStr = value;
				comboSkillArray = Split1DStrToIntArray(value);
			}
			get{return _comboSkillListStr;}
		}
		public int[] comboSkillArray{get;set;}
		//天赋技能
		public string tianfuListStr{
			set{
				_tianfuListStr = value;
				tianfuArray = Split1DStrToIntArray(value);
			}
			get{return _tianfuListStr;}
		}
		public int[] tianfuArray{get;set;}
		//升品组id
		public int upgradeGroupId{get;set;}
		//副本英雄组Id(0时为特殊英雄)
		public int heroGroupId{get;set;}
		//转换获得碎片数量
		public int convertPropCount{get;set;}
		//转化消耗银币
		public int zhuanhuanCost{get;set;}
		//融合消耗银币
		public int rongheCost{get;set;}
		//阵营类型
		public int campType{get;set;}
		//紫色和橙色英雄的召唤兵资源消耗
		public int yuanliZhaohuanCost{get;set;}
		//竞技商店碎片兑换价格（银币，数量）
		public string jingjiShopCostStr{
			set{
				_jingjiShopCostStr = value;
				// Parsed by the two-dimensional helper into a List<int[]>, the same shape used for
				// the item cost columns in the other hero tables.
				jingjiShopCost = Split2DStrToIntArrayList(value);
			}
			get{return _jingjiShopCostStr;}
		}
		public List<int[]> jingjiShopCost{get;set;}
		//飞向战斗力计算的图片
		public string flyIcon{get;set;}
		//角色动效ID
		public int roleEffectId{get;set;}
		//冲向战斗力的音效
		public string flyAppearSound{get;set;}
		//冲散的音效
		public string flyDisappearSound{get;set;}
	}
}
