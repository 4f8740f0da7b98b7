/*
 * Builds the window once in OnCreate, filling two award rows and four perk rows from the player
 * table rows for levels 0 and 1. On every show it reads the current player message to pick the
 * state and the remaining days. Refresh repeats that per-show step only while the window is open,
 * and the mediator calls it on VIP level changes. The buy button opens the Shangcheng window.
 */
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using strange.extensions.mediation.impl;

public class YuekaView : BaseUiView 
{
	private UI_Yueka m_main;

	public Signal closeAboveHomeSignal = new Signal();

	public override void OnCreate()
	{
		m_main = (UI_Yueka)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");

		m_main.m_btn_zhucheng.onClick.Add(closeAboveHomeSignal.Dispatch);
		m_main.m_btn_buy.onClick.Add (OnBuy);

		// Level 1 supplies the amounts shown; level 0 is the baseline subtracted for each perk
		// below.
		DictPlayer dictPlayer_0 = PlayerUtil.GetDictPlayer (0);
		DictPlayer dictPlayer_1 = PlayerUtil.GetDictPlayer (1);

		var award_item = (UI_YuekaAwardItem)m_main.m_awardList.GetChildAt (0);
		DictProp dictProp_2 = db.Get<DictProp> ((int)EnumProp.zuanshi_bangding);
		award_item.m_icon_prop.m_ctrl_state.selectedIndex = 1;
		award_item.m_icon_prop.icon = FGUIManager.Instance.GetIconUrl ("Home", dictProp_2.icon);
		// Award counts are read straight from the level 1 row, not as a difference.
		award_item.m_icon_prop.m_text_count.text = string.Empty + dictPlayer_1.awardZuanshiCount;
		award_item.m_text_name.text = dictProp_2.name;
		award_item.m_text_desc.text = dictProp_2.descr;

		award_item = (UI_YuekaAwardItem)m_main.m_awardList.GetChildAt (1);
		DictProp dictProp_5 = db.Get<DictProp> ((int)EnumProp.yuanlisuipian);
		award_item.m_icon_prop.m_ctrl_state.selectedIndex = 1;
		award_item.m_icon_prop.icon = FGUIManager.Instance.GetIconUrl ("Home", dictProp_5.icon);
		award_item.m_icon_prop.m_text_count.text = string.Empty + dictPlayer_1.awardYuanlisuipianCount;
		award_item.m_text_name.text = dictProp_5.name;
		award_item.m_text_desc.text = dictProp_5.descr;

		var tequan_item = (UI_YuekaTequanItem)m_main.m_tequanList.GetChildAt (0);
		// Each perk shows the gain over level 0, e.g. maxHeroCount 60 at level 1 and 50 at level 0
		// shows 10.
		tequan_item.m_text_count.text = string.Empty + (dictPlayer_1.maxHeroCount - dictPlayer_0.maxHeroCount);
		tequan_item = (UI_YuekaTequanItem)m_main.m_tequanList.GetChildAt (1);
		tequan_item.m_text_count.text = string.Empty + (dictPlayer_1.maxYuanliZhaohuanTimes - dictPlayer_0.maxYuanliZhaohuanTimes);
		tequan_item = (UI_YuekaTequanItem)m_main.m_tequanList.GetChildAt (2);
		tequan_item.m_text_count.text = string.Empty + (dictPlayer_1.pvpRankFightTimes - dictPlayer_0.pvpRankFightTimes);
		tequan_item = (UI_YuekaTequanItem)m_main.m_tequanList.GetChildAt (3);
		tequan_item.m_text_count.text = string.Empty + (dictPlayer_1.maxWuxianyaoshiCount - dictPlayer_0.maxWuxianyaoshiCount);
	}

	public override void OnShow()
	{
		base.OnShow();
		Init();
	}

	public override void OnShown()
	{
		base.OnShown();
	}
		
	private void Init(){
		var player = dm.GetData<MsgPlayer> ();
		// A vipLevel of 0 or below picks state 0, anything higher picks state 1.
		m_main.m_ctrl_state.selectedIndex = player.vipLevel <= 0 ? 0 : 1;
		m_main.m_text_remainDay.text = string.Empty + player.yuekaTimeUp.refreshTimes;
	}

	public void Refresh(){
        // Skips work while hidden, since OnShow runs Init again on the next show.
        if (!ui.IsInShow("Yueka")) return;
		Init ();
	}

	private void OnBuy(){
        ui.ShowWindow("Shangcheng", true);
	}
}
