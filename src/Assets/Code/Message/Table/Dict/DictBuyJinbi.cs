/*
 * Table row that adds one int, costZuanshi, to DictTableBase.
 */
using HellWarriorsBase.Core;
namespace HellWarriorsBase.Table
{
    public class DictBuyJinbi : DictTableBase
    {
	public DictBuyJinbi() { 
 	}
	public int costZuanshi { get; set; }
    }
}
