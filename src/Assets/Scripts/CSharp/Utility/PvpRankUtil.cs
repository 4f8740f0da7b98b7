/*
 * Looks up, through DbManager, the PvP award row whose fromRanking to toRanking range contains the
 * given ranking.
 */
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriors.Enum;

internal class PvpRankUtil
{
    public static DictPvpRankAward GetRankingAward(int ranking)
    {
        var sql = string.Format("select * from DictPvpRankAward where fromRanking <= {0} and toRanking >= {1}", ranking, ranking);
        DictPvpRankAward dictPvpRankAward = DbManager.Instance.Get<DictPvpRankAward>(sql);
        return dictPvpRankAward;
    }
}
