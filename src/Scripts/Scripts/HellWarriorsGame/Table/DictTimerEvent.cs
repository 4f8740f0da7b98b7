/*
 * Five refresh intervals for timed events, each a plain double with no derived field. Values are
 * exposed as stored, with no unit conversion here.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictTimerEvent : Core.DictTableBase
	{
		//元力召唤次数刷新时间(秒)
		public double yuanliZhaohuanRefreshTime{get;set;}
		//行进到最底部后开始计算的时间（用于结算）
		public double pvpRankRefreshTime{get;set;}
		//刷新可以领取邮件间隔
		public double emailRefreshTime{get;set;}
		//每天购买体力的总次数的刷新时间
		public double buyMianbaoTimesRefreshTime{get;set;}
		//每天购买银币的总次数（该上限在《数据表Player》里设置）的刷新时间版本
		public double buyJinbiTimesRefreshTime{get;set;}
	}
}
