/*
 * Unlock row that keeps its unlockDataStr text and, each time that text is assigned, parses it
 * into the unlockData int array.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictUnlock : Core.DictTableBase
	{
		private string _unlockDataStr;
		//如何解锁（0章节解锁 1地砖解锁 2系统开启）
		public string unlockDataStr{
			set{
				_unlockDataStr = value;
				unlockData = Split1DStrToIntArray(value);
			}
			get{return _unlockDataStr;}
		}
		public int[] unlockData{ get; set; }
	}
}
