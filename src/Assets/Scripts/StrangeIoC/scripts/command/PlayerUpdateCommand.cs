/*
 * Applies a server player-update message to the stored MsgPlayer, one section at a time. Each
 * section runs only when its list is non-null or its value is positive, so a partial update leaves
 * other data untouched. After each section changes data, it dispatches that section's signal so
 * listeners refresh. The prop section also compares the count of prop 2 before and after the merge
 * and reports the difference to UserManager.
 */
using System.Collections.Generic;

using HellWarriorsBase.Message;

public class PlayerUpdateCommand : BaseCommand
{
	[Inject]
	public MsgPlayerUpdate playerUpdate { get;set; }

	[Inject]
	public UpdatePropsSignal UpdatePropsSignal { get; set; }
	[Inject]
	public UpdateUnlockSignal UpdateUnlockSignal { get; set; }
	[Inject]
    public UpdateFightSignal UpdateFightSignal { get; set; }
	[Inject]
	public EmailStateChangeSignal EmailStateChangeSignal { get; set; }
    [Inject]
    public UpdateCompletedPutongLevelSignal UpdateCompletedPutongLevelSignal { get; set; }
    [Inject]
    public ZhenrongStateChangeSignal ZhenrongStateChangeSignal { get; set; }
    [Inject]
    public RefreshHuodongBaoxiangSignal RefreshHuodongBaoxiangSignal { get; set; }
    [Inject]
    public RefreshHuodongZiyuanSignal RefreshHuodongZiyuanSignal { get; set; }

	public override void Execute()
	{ 
		// With no injected message there is nothing to apply, and no signal fires.
		if (this.playerUpdate == null) return;
      
		MsgPlayer player = dm.GetData<MsgPlayer>();

		// 道具更新
		if(this.playerUpdate.propUpdateList != null)
		{
            List<int> gotAwardInfoAdds;

            // The count is read before and after UpdateProps so the net change can be reported.
            // For example, 100 before and 130 after calls AddZuanshi with 30.
            long oldZuanshiCount = PlayerUtil.GetPropCount(player.propDict, 2);
            PlayerUtil.UpdateProps(player.propDict, this.playerUpdate.propUpdateList, out gotAwardInfoAdds);
            long newZuanshiCount = PlayerUtil.GetPropCount(player.propDict, 2);
            if (newZuanshiCount > oldZuanshiCount)
            {
                // The long difference is cast to int and passed as both amounts.
                UserManager.Instance.AddZuanshi(
                    "zuanshi",
                    (int)(newZuanshiCount - oldZuanshiCount),
                    (int)(newZuanshiCount - oldZuanshiCount));
            }
            if (newZuanshiCount < oldZuanshiCount)
            {
                UserManager.Instance.UseZuanshi(
                    "zuanshi",
                    (int)(oldZuanshiCount - newZuanshiCount),
                    (int)(oldZuanshiCount - newZuanshiCount));
            }
			// gotAwardInfoAdds is the out list filled by UpdateProps and is handed on to
			// listeners.
			this.UpdatePropsSignal.Dispatch(gotAwardInfoAdds);

            // Both activity refresh signals fire after every prop update, even if nothing relevant
            // changed.
            this.RefreshHuodongBaoxiangSignal.Dispatch();
            this.RefreshHuodongZiyuanSignal.Dispatch();
		}

		//英雄更新
		if(this.playerUpdate.heroUpdateList != null)
		{
			PlayerUtil.UpdateHeros(player.heroDict, this.playerUpdate.heroUpdateList);
		    // A hero change dispatches the lineup signal, not a hero-specific one.
		    this.ZhenrongStateChangeSignal.Dispatch();
		}

        //领取过的武将组
        if (this.playerUpdate.gettedHeroGroupAddList != null)
        {
            PlayerUtil.UpdateGettedHeroGroups(player.gettedHeroGroupList, this.playerUpdate.gettedHeroGroupAddList);
        }

        //关卡更新.
        if (this.playerUpdate.unlockUpdateList != null)
        {
            PlayerUtil.UpdateUnlocks(player.unlockArray, this.playerUpdate.unlockUpdateList);
            this.UpdateUnlockSignal.Dispatch();
        }

        

        //更新战力值.
        if (this.playerUpdate.groupFights != null)
        {
			// Fight values are matched to hero groups by index. groupFights must not be longer
			// than heroGroups, or the lookup goes out of range.
			for (int i = 0; i < playerUpdate.groupFights.Length; i++)
			{
				player.heroGroups[i].fight = playerUpdate.groupFights[i];
			}
            this.UpdateFightSignal.Dispatch();
        }

        //更新邮件.
		if(this.playerUpdate.emailUpdateList != null)
		{
			EmailUtil.UpdateEmails(player.emailList, this.playerUpdate.emailUpdateList); 
			this.EmailStateChangeSignal.Dispatch();
		}
        
        //更新最大战力.
        if (this.playerUpdate.maxFight > 0)
        {
            player.maxFight = this.playerUpdate.maxFight;
        }

        //更新已通关普通关卡.
        if (this.playerUpdate.openedMaxChapterId > 0)
        {
            player.openedMaxChapterId = playerUpdate.openedMaxChapterId;
            this.UpdateCompletedPutongLevelSignal.Dispatch();
        }
	}
}
