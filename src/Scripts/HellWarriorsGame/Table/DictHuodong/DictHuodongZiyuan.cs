/*
 * Plain ziyuan offer row keyed by chapter and week, holding a prop, count, cost and type with no
 * derived fields.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHuodongZiyuan : Core.DictTableBase
	{
		//图标
		public string icon{get;set;}
		//道具id
		public int propId{get;set;}
		//道具数量
		public int count{get;set;}
		//紫钻购买价格
		public int cost{get;set;}
		//天赋类型
		public int ziyuanType{get;set;}
		//章节ID
		public int dictChapterId{get;set;}
		//周
		public int week{get;set;}
	}
}
