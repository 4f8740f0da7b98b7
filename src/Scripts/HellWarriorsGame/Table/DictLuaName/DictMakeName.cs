/*
 * Word-list row with three underscore-separated text columns, each split into a string array by
 * Split1DStr with "_" whenever it is assigned. The getters return the raw text, so the arrays
 * change only through these setters or by direct assignment.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictMakeName : Core.DictTableBase
	{
		private string _xingListStr;
		private string _mingListStr;
		private string _feifaListStr;

		//姓（下划线间隔）
		public string xingListStr{
			set{
				_xingListStr = value;
				xingArray = Split1DStr(value,"_");
			}
			get{return _xingListStr;}
		}
		public string[] xingArray{get;set;}
		//名（下划线间隔）
		public string mingListStr{
			set{
				_mingListStr = value;
				mingArray = Split1DStr(value,"_");
			}
			get{return _mingListStr;}
		}
		public string[] mingArray{get;set;}
		//非法词（下划线间隔）
		public string feifaListStr{
			set{
				_feifaListStr = value;
				feifaArray = Split1DStr(value,"_");
			}
			get{return _feifaListStr;}
		}
		public string[] feifaArray{get;set;}

	}   
}
