/*
 * Chapter table row whose list columns arrive as strings. Setting jiesuoYongbingListStr or
 * choujiangIdListStr fills the matching int[] through Split1DStrToIntArray. Setting clearAwardStr
 * fills clearAwardList through Split2DStrToIntArrayList, so each parsed form follows its string's
 * latest value.
 */
using System.Collections.Generic;
using HellWarriorsBase.Core;
namespace HellWarriorsBase.Table
{
    public class DictChapter : DictTableBase
    {
	public DictChapter() { 
 	}
	public long fightLimit { get; set; }
	private string _jiesuoYongbingListStr;
	public string jiesuoYongbingListStr {
		get{
		return _jiesuoYongbingListStr;
		}
		set{
		_jiesuoYongbingListStr = value;
		jiesuoYongbingArray = Split1DStrToIntArray(value);
		}
	}
	/// <summary>
	/// The array also has a public setter; writing it directly leaves the string unchanged, so the
	/// two can differ.
	/// </summary>
	public int[] jiesuoYongbingArray { get; set; }
	public int yuanliZhaohuanGenGroupId { get; set; }
	public int jingjichangDuihuanGenGroupId { get; set; }
	private string _choujiangIdListStr;
	public string choujiangIdListStr {
		get{
		return _choujiangIdListStr;
		}
		set{
		_choujiangIdListStr = value;
		choujiangIdArray = Split1DStrToIntArray(value);
		}
	}
	public int[] choujiangIdArray { get; set; }
	public string backgroundRes { get; set; }
	private string _clearAwardStr;
	public string clearAwardStr {
		get{
		return _clearAwardStr;
		}
		set{
		_clearAwardStr = value;
		// Each int[] in this list is one row of the two-level split of the string.
		clearAwardList = Split2DStrToIntArrayList(value);
		}
	}
	public List<int[]> clearAwardList { get; set; }
	public int buyJinbiCount { get; set; }
    }
}
