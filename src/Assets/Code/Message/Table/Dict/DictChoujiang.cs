/*
 * Choujiang table row. Each of its three hero gen group strings, when set, is parsed by
 * Split1DStrToIntArray into the matching int[] property. The arrays are rebuilt on every set of
 * the string, but writing an array directly does not update its string.
 */
using HellWarriorsBase.Core;
namespace HellWarriorsBase.Table
{
    public class DictChoujiang : DictTableBase
    {
	public DictChoujiang() { 
 	}
	public string icon { get; set; }
	public int allTimes { get; set; }
	private string _firstHeroGenGroupStr;
	public string firstHeroGenGroupStr {
		get{
		return _firstHeroGenGroupStr;
		}
		set{
		_firstHeroGenGroupStr = value;
		firstHeroGenGroupArray = Split1DStrToIntArray(value);
		}
	}
	/// <summary>
	/// Filled only by the firstHeroGenGroupStr setter, or by direct assignment.
	/// </summary>
	public int[] firstHeroGenGroupArray { get; set; }
	public int firstTimes { get; set; }
	private string _specialHeroGenGroupStr;
	public string specialHeroGenGroupStr {
		get{
		return _specialHeroGenGroupStr;
		}
		set{
		_specialHeroGenGroupStr = value;
		specialHeroGenGroupArray = Split1DStrToIntArray(value);
		}
	}
	public int[] specialHeroGenGroupArray { get; set; }
	public int specialTimes { get; set; }
	private string _otherHeroGenGroupStr;
	public string otherHeroGenGroupStr {
		get{
		return _otherHeroGenGroupStr;
		}
		set{
		_otherHeroGenGroupStr = value;
		otherHeroGenGroupArray = Split1DStrToIntArray(value);
		}
	}
	public int[] otherHeroGenGroupArray { get; set; }
	public int choujiangCost { get; set; }
	public int choujiangType { get; set; }
    }
}
