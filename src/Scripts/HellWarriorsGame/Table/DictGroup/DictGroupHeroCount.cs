/*
 * Row pairing a hero slot count and a completed section id with the items needed to buy that slot;
 * costPropListStr is parsed into costPropList when assigned.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictGroupHeroCount : Core.DictTableBase
	{
		private string _costPropListStr;

		//英雄槽数量
		public int heroCount{get;set;}
		//这之前的战役号已完成
		public int completedSectionId{get;set;}

		//购买到该栏位置需要的道具
		public string costPropListStr{
			set{
				_costPropListStr = value;
				costPropList = Split2DStrToIntArrayList(value);
			}
			get{return _costPropListStr;}
		}
		/// <summary>
		/// Only refreshed by the costPropListStr setter, so assigning this list directly leaves the
		/// raw string stale.
		/// </summary>
		public List<int[]> costPropList{get;set;}
	}
}
