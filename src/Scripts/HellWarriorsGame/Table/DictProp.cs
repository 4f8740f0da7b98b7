using UnityEngine;

namespace HellWarriorsBase.Table
{
	/// <summary>
	/// maxCount 0 means unlimited, so stacking code must read 0 as no cap, never as full.
	/// </summary>
	public class DictProp : Core.DictTableBase
	{
		//道具最大堆叠份数（0表示无数量限制）
		public int maxCount{get;set;}
		//道具图标
		public string icon{get;set;}
		//是否有特效 0無特效 1黃特效
		public int propProperty{get;set;}
		//排序
		public int orderId{get;set;}
		//掉出来类型 1银币；2元力之源;3经验2;4碎片
		public int flyType{get;set;}
		//飞向资源
		public string flyIcon{get;set;}
		//冲向资源时的声音
		public string flyAppearSound{get;set;}
		//冲散时的声音
		public string flyDisappearSound{get;set;}
		//飞向时的特效
		public string flyEffect{get;set;}
	}
}
