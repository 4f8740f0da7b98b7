/*
 * Common settings row: plain int columns for fight limits, vipMode, frameRate and runInBackground.
 */
using HellWarriorsBase.Core;
namespace HellWarriorsBase.Table
{
    public class DictCommon : DictTableBase
    {
	public DictCommon() { 
 	}
	public int maxFightHitCount { get; set; }
	public int maxFightShuxingLevel { get; set; }
	public int vipMode { get; set; }
	public int frameRate { get; set; }
	public int runInBackground { get; set; }
    }
}
