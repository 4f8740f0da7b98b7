/*
 * Table row whose attributeListStr text is parsed into attributeArray on every assignment, while
 * the getter returns the text as set.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	//用于把总体属性转为战斗力的配置表
	public class DictFightAttributeShan : Core.DictTableBase
	{
		private string _attributeListStr;
		public string attributeListStr{
			set{
				_attributeListStr = value;
				attributeArray = Split1DStrToIntArray(value);
			}
			get{return _attributeListStr;}
		}

		public int[] attributeArray{get;set;}
	}
}
