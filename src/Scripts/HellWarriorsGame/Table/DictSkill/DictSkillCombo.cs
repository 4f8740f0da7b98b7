/*
 * Combo row whose hero list text is parsed into heroArray on every assignment of heroListStr.
 */
namespace HellWarriorsBase.Table
{
    public class DictSkillCombo : Core.DictTableBase
    {
		private string _heroListStr;

		public string heroListStr{
			set{
				_heroListStr = value;
				heroArray = Split1DStrToIntArray(value);
			}
			get{return _heroListStr;}
		}
		public int[] heroArray{get;set;}
	}
}
