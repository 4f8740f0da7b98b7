/*
 * Table row adding mianbaoCount and its costZuanshi to DictTableBase.
 */
using HellWarriorsBase.Core;
namespace HellWarriorsBase.Table
{
    public class DictBuyMianbao : DictTableBase
    {
	public DictBuyMianbao() { 
 	}
	public int mianbaoCount { get; set; }
	public int costZuanshi { get; set; }
    }
}
