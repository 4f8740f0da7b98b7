/*
 * Single-column row: setting attributeListStr also parses it with Split1DStrToIntArray into
 * attributeArray, so the two match whenever data is loaded through the setter.
 */
using HellWarriorsBase.Core;
namespace HellWarriorsBase.Table
{
    public class DictFightAttributeHuo : DictTableBase
    {
	public DictFightAttributeHuo() { 
 	}
	private string _attributeListStr;
	public string attributeListStr {
		get{
		return _attributeListStr;
		}
		set{
		_attributeListStr = value;
		attributeArray = Split1DStrToIntArray(value);
		}
	}
	public int[] attributeArray { get; set; }
    }
}
