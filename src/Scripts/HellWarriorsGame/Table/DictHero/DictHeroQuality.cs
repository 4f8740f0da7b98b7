/*
 * Per-quality resource names for the hero detail frame and for the choujiang display and effect.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHeroQuality : Core.DictTableBase
	{
		//英雄详情框
		public string kuangResName{get;set;}
		//抽奖展示光圈
		public string choujiangScrollResName{get;set;}
		//抽取英雄英雄时的特效
		public string choujiangEffect{get;set;}
	}
}
