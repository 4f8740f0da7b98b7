/*
 * Returns the recharge entry with the given id, or null when the list is null, empty or has no
 * match; with duplicate ids the first one wins.
 */
using System.Collections.Generic;
using System.Linq;
using HellWarriorsBase.Message;

internal class RechargeUtil
{
    public static MsgDictRecharge GetRecharge(List<MsgDictRecharge> rechargeList, int rechargeId)
    {
        if (rechargeList == null || rechargeList.Count == 0)
        {
            return null;
        }
        MsgDictRecharge recharge = rechargeList.Where(item => item.id == rechargeId).FirstOrDefault();
        return recharge;
    }
}
