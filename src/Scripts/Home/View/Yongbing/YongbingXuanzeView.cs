/*
 * Lets the player pick one hero from a list passed in by the caller and hands it to a callback on
 * confirm. OnShow reads the list, callback and icon display type from args and empties the list;
 * OnShown fills it, and rendering the first row auto-selects it. The skill panel object is built
 * with this view and notified on each selection change.
 */
using System.Collections.Generic;
using Home;
using strange.extensions.mediation.impl;
using UnityEngine;
using HellWarriorsBase.Message;
using HellWarriors.Enum;

public class YongbingXuanzeView : BaseUiView, IJinengMaster {
	private UI_YongbingXuanze m_main;

	private List<MsgHero> heroList;
	private int curHeroIndex;
	private System.Action<MsgHero> callbackAfterSelectedHero;
	private EnumYongbingShowType showType;

	/// <summary>
	/// curHeroIndex of -1 means nothing is selected yet, which is the state after every OnShow.
	/// </summary>
	public MsgHero SelectedHero{get{
		if(curHeroIndex == -1){
			return null;
		}
		var hero = heroList[curHeroIndex];
		return hero;
	}}

	private HeroJinengObject jineng;

	private int defaultIndex;

	public Signal closeAboveHomeSignal = new Signal();

	public override void OnCreate(){
		m_main = (UI_YongbingXuanze)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
		m_main.m_list.onClickItem.Add (OnSelectedHeroItem);

		jineng = new HeroJinengObject(this, m_main.m_label_jineng);
		jineng.Create ();
		m_main.m_btn_ok.onClick.Add (OnClickOk);

		m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
	}

	public override void OnShow() {
		base.OnShow ();
		heroList = (List<MsgHero>)args [0];
		callbackAfterSelectedHero = (System.Action<MsgHero>)args [1];
		showType = (EnumYongbingShowType)(int)args [2];
		m_main.m_list.SetVirtual ();
		m_main.m_list.itemRenderer = ItemRenderer;
		// Zero items here drops rows from the previous show until Init sets the new count in
		// OnShown.
		m_main.m_list.numItems = 0;

		curHeroIndex = -1;

		jineng.OnSelectedHero ();
	}

	public override void OnShown(){
		base.OnShown();
		Init ();
	}

	private void Init(){
		defaultIndex = 0;
		m_main.m_list.SetVirtual ();
		m_main.m_list.itemRenderer = ItemRenderer;
		m_main.m_list.numItems = heroList.Count;
	}

	private void ItemRenderer(int index, FairyGUI.GObject obj){
		UI_Btn_YongbingListItem hero_item = (UI_Btn_YongbingListItem)obj;
		MsgHero hero = heroList [index];
		UiUtil.SetHeroIcon (hero_item.m_icon, hero, showType);
		// Selects the first hero the first time row 0 renders; an empty list never renders it, so
		// OK then only closes the window.
		if (index == defaultIndex && curHeroIndex == -1) {
			m_main.m_list.AddSelection (defaultIndex, false);
			OnSelectedHeroItem ();
		}
	}
		
	private void OnSelectedHeroItem(){
		curHeroIndex = m_main.m_list.selectedIndex;
		OnSelectedHero ();
	}
		
	private void OnSelectedHero(){
		jineng.OnSelectedHero ();
	}

	private void OnClickOk(){
		var curHero = SelectedHero;
		// Calls back only when a hero is selected and a callback was given; the window closes
		// either way.
		if (curHero != null && callbackAfterSelectedHero != null) {
			callbackAfterSelectedHero (curHero);
		}
		ui.CloseWindow ("YongbingXuanze");
	}

	public void ShowYongbingTianfu(){
		var hero = SelectedHero;
		if (hero != null) {
			ui.ShowWindow ("YongbingTianfu", hero);
		}
	}

	public void ShowJinengHezuoShuoming(int skillComboId){
		ui.ShowWindow ("JinengHezuoShuoming", skillComboId);
	}
}
