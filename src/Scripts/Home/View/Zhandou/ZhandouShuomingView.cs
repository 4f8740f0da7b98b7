/*
 * Lists every tile guide row from the table, with icon, name and description, and pauses game time
 * while the window is on stage.
 */
using Home;
using HellWarriorsBase.Table;
using UnityEngine;

public class ZhandouShuomingView : BaseUiView 
{
	private UI_ZhandouShuoming m_main;

	private System.Action onTileGuideComfirm;

	public override void OnCreate()
	{
        m_main = (UI_ZhandouShuoming)ui.RegisiterWindow<MaskWindow>(this, true, "TranslucentMask");
        // timeScale 0 freezes time-driven gameplay while the guide is on stage; removal restores
        // 1, not any earlier value.
        ui.GetWindow("ZhandouShuoming").onAddedToStage.Add(delegate
        {
            Time.timeScale = 0f;
        });
        ui.GetWindow("ZhandouShuoming").onRemovedFromStage.Add(delegate
        {
            Time.timeScale = 1f;
        });
	}

	public override void OnShow()
	{
		base.OnShow ();
		// Refilled on every show from pooled items so rows are not duplicated.
		m_main.m_list.RemoveChildrenToPool ();
		var tileGuides = db.GetList<DictMineLevelTileGuide> ();
		for (int i = 0; i < tileGuides.Count; i++) {
			UI_Label_ZhandouShuomingItem item = (UI_Label_ZhandouShuomingItem)m_main.m_list.AddItemFromPool ();
			DictMineLevelTileGuide dictTileGuide = (DictMineLevelTileGuide)tileGuides [i];
			item.m_tile_icon.url = ui.GetIconUrl("Home", dictTileGuide.icon);
			item.m_text_tile_name.text = dictTileGuide.name;
			item.m_text_tile_descr.text = dictTileGuide.descr;
		}
	}

	public override void OnShown(){
		base.OnShown();
	}
}
