/*
 * Shop entry giving what is sold, its shopType, and item cost text that the setter parses into
 * costPropList each time it is assigned.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictShop : Core.DictTableBase
	{
		private string _costPropListStr;
		//竞技商店
		public int shopType{get;set;}
		//砝码id
		public int propId{get;set;}
		//砝码数量
		public int propCount{get;set;}
		//消耗道具及数量(道具id_数量)
		public string costPropListStr{
			set{
				_costPropListStr = value;
				costPropList = Split2DStrToIntArrayList(value);
			}
			get{return _costPropListStr;}
		}
		public List<int[]> costPropList{get;set;}
	}
}
