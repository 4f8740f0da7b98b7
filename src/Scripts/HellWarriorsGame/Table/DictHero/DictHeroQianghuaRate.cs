/*
 * Plain row pairing an extra qianghua success rate with its costZuanshi price.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHeroQianghuaRate : Core.DictTableBase
	{
		//额外增加强化成功率  万分比
		public int addRate{get;set;}
		//花费钻石
		public int costZuanshi{get;set;}
	}
}
