/*
 * Holds two refresh intervals as doubles, with no parsing or derived fields.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictHuodongTime : Core.DictTableBase
	{
		//宝箱始发点间隔时间（秒）
		public double huodongBaoxinagRefreshTime{get;set;}
		//资源始发点间隔时间（秒）
		public double huodongZiyuanRefreshTime{get;set;}
	}
}
