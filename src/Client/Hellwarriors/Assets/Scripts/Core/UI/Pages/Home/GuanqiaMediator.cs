/*
 * Connects the chapter level list to the rest of the game. A level click from the view becomes a
 * create-level request, a completed-level update rebuilds the list, and the view's home button is
 * forwarded to the shared close-above-home signal.
 */
using UnityEngine;
using HellWarriorsBase.CommandAction;

public class GuanqiaMediator : BaseMediator<GuanqiaView> 
{
	[Inject]
	public UpdateCompletedPutongLevelSignal UpdateCompletedPutongLevelSignal{ get; set; }										// 更新完成普通关卡
	[Inject]
	public CloseAboveHomeSignal CloseAboveHomeSignal{ get; set; }																// 关主上面的关闭函数
		
	public override void OnRegister()
	{
		view.pveFightSignal.AddListener(CreateMineLevel);
		UpdateCompletedPutongLevelSignal.AddListener(UpdateSection);
		view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
	}

	public override void OnRemove()
	{
		view.pveFightSignal.RemoveListener(CreateMineLevel);
		UpdateCompletedPutongLevelSignal.RemoveListener(UpdateSection);
		view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
	}

	private void CreateMineLevel(int levelId)
	{
		// Window state is backed up before the create-level request goes out.
		ui.BackupWindow();

		RequestCreateMineLevel request = new RequestCreateMineLevel();
		request.Request(levelId);
	}

	private void UpdateSection()
	{
		view.Refresh();
	}
}
