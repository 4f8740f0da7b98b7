/*
 * Lists the player's mails, sorted by EmailUtil.OrderByRemainDaysDescending, in a virtual list
 * whose rows each show attached heroes and props, a name, days left and a receive button. Init
 * rebuilds from the player message on OnShown and on Refresh, which the mediator calls on mail
 * state changes. Receiving sends an open request unless attached heroes would exceed the roster
 * cap.
 */
using System.Collections.Generic;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using strange.extensions.mediation.impl;
using FairyGUI;

public class YouxiangView : BaseUiView 
{
	private UI_Youxiang m_main;

	private List<MsgEmail> emailList; 

    public Signal closeAboveHomeSignal = new Signal();

	public override void OnCreate()
	{
        m_main = (UI_Youxiang)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
		m_main.m_btn_zhucheng.onClick.Add(closeAboveHomeSignal.Dispatch);
	}

	public override void OnShow()
	{
		base.OnShow();
		m_main.m_list.SetVirtual ();
		m_main.m_list.itemRenderer = ItemRenderer;
		m_main.m_list.numItems = 0;
	}

	public override void OnShown()
	{
		base.OnShown();
		Init();
	}
		
	public void Refresh(){
        if (!ui.IsInShow("Youxiang")) return;
		Init ();
	}


	private void Init(){
		var player = dm.GetData<MsgPlayer>();
		emailList = EmailUtil.OrderByRemainDaysDescending(player.emailList);
		m_main.m_list.SetVirtual ();
		m_main.m_list.itemRenderer = ItemRenderer;
		m_main.m_list.numItems = emailList.Count;
	}

	private void ItemRenderer(int index, GObject obj){
		MsgEmail email = emailList [index];
		UI_YouxiangItem item = (UI_YouxiangItem)obj;
		// Rows are recycled by the virtual list, so the icon list is emptied before adding this
		// mail's heroes and props.
		item.m_list.RemoveChildrenToPool ();
		if (email.heros != null && email.heros.Count > 0) {
			for (int i = 0; i < email.heros.Count; i++) {
				var item2 = item.m_list.AddItemFromPool () as UI_YouxiangItemIcon;
				// Controller index 0 shows the hero label, 1 the prop label.
				item2.m_ctrl_iconType.selectedIndex = 0;
				UI_Label_Yongbing label = item2.m_icon_yongbing;
				MsgHero hero = email.heros[i];
				UiUtil.SetHeroIcon(label, hero, EnumYongbingShowType.tianfu);

                DictHero dictHero = db.Get<DictHero>(hero.dictId);
                // Holding an icon shows an Intro popup with the table name and description.
                FGUITouchHoldManager.inst.TouchHold(item2, m_main.m_popupArea, false, "Intro", new object[] { dictHero.name, dictHero.descr });
			}
		}
		if (email.props != null && email.props.Count > 0) {
			for (int i = 0; i < email.props.Count; i++) {
				var item2 = item.m_list.AddItemFromPool () as UI_YouxiangItemIcon;
				item2.m_ctrl_iconType.selectedIndex = 1;
				UI_Label_Prop label = item2.m_icon_prop;
				MsgProp prop = email.props[i];
				label.m_ctrl_state.selectedIndex = 1;
				DictProp dictProp = db.Get<DictProp>(prop.dictId);
				label.icon = ui.GetIconUrl("Home", dictProp.icon);
                label.m_text_count.text = string.Empty + prop.number;
                FGUITouchHoldManager.inst.TouchHold(item2, m_main.m_popupArea, false, "Intro", new object[] { dictProp.name, dictProp.descr });
			}
		}
		item.m_text_name.text = LanguageUtil.GetText((EnumLanguageTextId)email.languageTextId);
		item.m_text_remainDay.text = string.Empty+email.remainDays;
		// Clearing first keeps a recycled row from firing handlers added for earlier mails; data
		// holds the mail the handler reads back.
		item.m_btn_receive.onClick.Clear ();
		item.m_btn_receive.data = email;
		item.m_btn_receive.onClick.Add (OnClickReceiveEmail);
	}

	private void OnClickReceiveEmail(EventContext context){
		GButton button = (GButton)context.sender;
		MsgEmail email = (MsgEmail)button.data;
		if (email.heros != null && email.heros.Count > 0) {
			var player = dm.GetData<MsgPlayer>();
			DictPlayer dictPlayer = PlayerUtil.GetDictPlayer (player);
			// Blocks when current heroes plus attached ones pass the cap, e.g. 48 owned plus 3
			// attached against a cap of 50 shows the popup instead.
			if (player.heroDict.Count + email.heros.Count > dictPlayer.maxHeroCount) {
				ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText (EnumLanguageTextId.yongbingKongjianBuzu));
				return;
			}
		}
		// Mails with no heroes skip the cap check and go straight to the request.
		var request = new RequestOpenEmail ();
		request.Request (email.id);
	}
}
