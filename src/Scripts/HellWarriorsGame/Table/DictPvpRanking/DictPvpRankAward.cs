/*
 * Award row for a ranking band from fromRanking to toRanking, with the award item text parsed into
 * awardPropList when assigned.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictPvpRankAward :  Core.DictTableBase
	{
		private string _awardPropListStr;

		//起始排名 
		public int fromRanking{get;set;}
		//结束排名
		public int toRanking{get;set;}
		//自动奖励道具及相应数量-11顶兵,12突破石,13竞技场兑换券
		public string awardPropListStr{
			set{
				_awardPropListStr = value;
				awardPropList = Split2DStrToIntArrayList(value);
			}
			get{return _awardPropListStr;}
		}
		public List<int[]> awardPropList{get;set;}
	}
}
