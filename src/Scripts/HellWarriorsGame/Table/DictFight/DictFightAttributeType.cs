using UnityEngine;

namespace HellWarriorsBase.Table
{
	//用于把总体属性转为战斗力的配置表
	public class DictFightAttributeType : Core.DictTableBase
	{
		//飞向战斗力计算的图片
		public string flyIcon{get;set;}
		//冲向战斗力的音效
		public string flyAppearSound{get;set;}
		//冲散的音效
		public string flyDisappearSound{get;set;}
	}
}
