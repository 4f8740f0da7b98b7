/*
 * Holds only a floor resource name beyond the inherited base columns.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictMineLevelTileBack : Core.DictTableBase
	{
		//地板资源名
		public string resName{get;set;}
	}
}
