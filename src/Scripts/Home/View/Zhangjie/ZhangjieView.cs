/*
 * Shows every chapter row, loaded once in OnCreate, as a list button, rebuilt in OnShown and again
 * through Refresh when completed levels change. Each button is open, finished or locked according
 * to the player message; open and finished ones open the Guanqia window for that chapter, locked
 * ones show a popup.
 */
using System.Collections.Generic;
using FairyGUI;
using Home;
using strange.extensions.mediation.impl;
using UnityEngine;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using HellWarriorsBase.Message;

public class ZhangjieView : BaseUiView 
{
	private UI_Zhangjie m_main;

	private List<object> chapters;

	public Signal closeAboveHomeSignal = new Signal();

	public override void OnCreate()
	{
        m_main = (UI_Zhangjie)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
		chapters = db.GetList<DictChapter> ();
		m_main.m_btn_zhucheng.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

	public override void OnShow()
	{
		base.OnShow();
	}

	public override void OnShown()
	{
		base.OnShown();
		m_main.m_list.RemoveChildrenToPool ();
		if (chapters.Count > 0) {
			for (int i = 0; i < chapters.Count; i++) {
				UI_Btn_ChapterItem item = (UI_Btn_ChapterItem)m_main.m_list.AddItemFromPool();
				SetZhangjie(item, (DictChapter)chapters[i], i);
			}
		}
	}

	private void SetZhangjie(UI_Btn_ChapterItem item, DictChapter dictChapter, int index){
		item.SetPivot (0.5f, 0.5f);
		// The displayed number is the 1-based list position, not the chapter id.
		item.m_id.text = string.Empty + (index + 1);
		item.title = dictChapter.name;
		// Pooled items may carry a handler from an earlier build, so it is cleared before one is
		// added.
		item.onClick.Clear ();
		var player = dm.GetData<MsgPlayer>();
		// Chapters with ids up to openedMaxChapterId are playable; e.g. with 3 opened, ids 1 to 3
		// are open and id 4 shows its fightLimit.
		if (player.openedMaxChapterId >= dictChapter.id) {
			string sql = string.Format ("select * from DictMineLevel where chapterId = {0}", dictChapter.id);
			var dictMineLevels = db.GetList<DictMineLevel> (sql);
			// Finished only if every level of the chapter is in completedPutongLevelList; a
			// chapter with no levels counts as finished.
			bool b_finished = true;
			for (int i = 0; i < dictMineLevels.Count; i++) {
				if (!player.completedPutongLevelList.Contains (dictMineLevels [i].id)) {
					b_finished = false;
					break;
				}
			}
			item.m_state.selectedIndex = (!b_finished ? (int)Chapter.open : (int)Chapter.finished);
			item.data = dictChapter;
			item.onClick.Add (OnClickChapterItem);
		} else {
			item.m_state.selectedIndex = (int)Chapter.locked;
			item.m_fightLimit.text = string.Empty + dictChapter.fightLimit;
			item.onClick.Add (OnClickChapterLocked);
		}
		if(player.openedMaxChapterId == dictChapter.id){
			m_main.m_list.ScrollToView (index, false, false);
		}
	}

	private void OnClickChapterItem(EventContext context){
		GButton button = (GButton)context.sender;
        DictChapter dictChapter = (DictChapter)button.data;
		ui.ShowWindow ("Guanqia", dictChapter.id);
	}

	private void OnClickChapterLocked(EventContext context){
		ui.ShowWindowForce ("PopupMessage",1, LanguageUtil.GetText(EnumLanguageTextId.zhangjieWeijiesuo));
	}

	public void Refresh(){
        if (!ui.IsInShow("Zhangjie")) return;
		OnShown ();
	}
}
