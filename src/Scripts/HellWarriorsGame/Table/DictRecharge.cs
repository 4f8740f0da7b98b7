/*
 * Recharge offer row holding the prop and count granted, a first-purchase bonus, a store product
 * id, a currency, and price and rmb as floats; nothing is parsed.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictRecharge : Core.DictTableBase
	{
		//商城道具id
		public int propId{get;set;}
		//商城道具数量
		public int propCount{get;set;}
		//首次充值额外增加兑换量
		public int firstAddCount{get;set;}
		//首次充值描述
		public string firstDescr{get;set;}
		//AppleStore商品Id
        public string productId { set; get; }
        //货币类型
        public string currencyType { set; get; }
        //价格
        public float price { get; set; }
        //人民币
		public float rmb{get;set;}
		//充值档位中的倍数，N倍之间为1比？
		public string propRate{get;set;}
	}
}
