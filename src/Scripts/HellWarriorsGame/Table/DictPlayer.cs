/*
 * Player limits per vipLevel: hero and group counts, timers held as doubles, pvp, mail and
 * purchase caps, plus one text column parsed into a list of int arrays. Only propListStr has a
 * derived form; its setter refills propList on every assignment, and its getter returns the stored
 * text.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictPlayer : Core.DictTableBase
	{
        private string _propListStr;

		//玩家等级
		public int vipLevel{get;set;}
		//队伍最大人数
		public int maxHeroCount{get;set;}
		//队伍初始人数
		public int groupHeroCount{get;set;}
		//队伍最大人数
		public int maxGroupHeroCount{get;set;}
		//购买英雄格子（格子ID，消耗道具(道具ID_数量)）
		public string propListStr
		{
			set
			{
				_propListStr = value;
				propList = Split2DStrToIntArrayList(value);
			}
			get
			{
				return _propListStr;
			}
		}
		/// <summary>
		/// Not written back to propListStr, so edit the string to keep both in step.
		/// </summary>
		public List<int[]> propList { get; set; }
		//无限要塞最大怨灵数量
		public int maxWuxianyaoshiCount{get;set;}
		//无线要塞怨灵补充时间（秒）
		public double wuxianyaoshiRefreshTime{get;set;}
		//元力召唤最大次数
		public int maxYuanliZhaohuanTimes{get;set;}
		//元力召唤每次招新兵数量
		public int yuanliZhaohuanYongbingCount{get;set;}
		//每次刷新出战斗对象个数 	
		public int pvpRankFightTimes{get;set;}
		//从战斗失败到下一次可以战斗的秒数
		public double pvpRankCdTime{get;set;}
		//竞技场商店刷新后兑换橙色英雄招新兵数量
		public int jingjichangDuihuanYongbingCount{get;set;}
		//邮箱邮件保存天数
		public int emailKeepDays{get;set;}
		//邮箱邮件保存数量
		public int emailKeepCount{get;set;}
		public int pvpRankForceRoundsCount{get;set;}
		//玩家离线状态存在的天数
		public int stateDays{get;set;}
		//每次新闻消息赠送紫钻的数量
		public int awardZuanshiCount{get;set;}
		//每次新闻消息赠送元力之源的数量
		public int awardYuanlisuipianCount{get;set;}
		//体力影响时间
		public double mianbaoAddCdTime{get;set;}
		//最大体力
		public int maxMianbaoCount{get;set;}
		//购买体力的总次数
		public int buyMianbaoTimes{get;set;}
		//每天购买银币的总次数
		public int buyJinbiTimes{get;set;}
	}
}
