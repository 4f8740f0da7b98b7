/*
 * Plain guide row holding an icon name and a guideTimes count; nothing is parsed.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictMineLevelTileGuide : Core.DictTableBase
	{
		//不能连击图标
		public string icon{get;set;}
		//提示次数
		public int guideTimes{get;set;}
	}
}
