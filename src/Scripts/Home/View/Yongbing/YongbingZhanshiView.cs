/*
 * Shows one hero passed in args: its model, quality, name, description, talent points, up to three
 * skill icons and a list of talent levels. OnShow stores the hero and a close callback and then
 * runs Init, which reads the hero's table row and fills every part. Holding a skill button opens
 * its description window and releasing closes it.
 */
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

public class YongbingZhanshiView : BaseUiView 
{
	private UI_YongbingZhanshi m_main;

	private MsgHero hero;
	private System.Action onCloseCallback;

	private FightRoleItem curRole;

	private DictSkill skill_1;
	private DictSkill skill_2;
	private DictSkill skill_3;

	public override void OnCreate()
	{
        m_main = (UI_YongbingZhanshi)ui.RegisiterWindow<MaskWindow>(this, true, "BlackMaskFullScreen");
		// The close button only runs the callback given by the caller; this view makes no close
		// call of its own.
		m_main.m_frame.m_closeButton.onClick.Add (OnCloseCallback);

		m_main.m_btn_skill_1.onTouchBegin.Add (OnShowSkill_1);
		m_main.m_btn_skill_1.onTouchEnd.Add (OnCloseSkill);
		m_main.m_btn_skill_2.onTouchBegin.Add (OnShowSkill_2);
		m_main.m_btn_skill_2.onTouchEnd.Add (OnCloseSkill);
		m_main.m_btn_skill_3.onTouchBegin.Add (OnShowSkill_3);
		m_main.m_btn_skill_3.onTouchEnd.Add (OnCloseSkill);
	}

	private void OnCloseCallback(){
		if (onCloseCallback != null) {
			onCloseCallback ();
		}
	}

	private void OnShowSkill_1 () {
		if (skill_1 != null)
		{
            ui.ShowWindow("JinengShuoming", skill_1);
		}
	}

	private void OnCloseSkill(){
        ui.CloseWindow("JinengShuoming");
	}

	private void OnShowSkill_2 () {
		if (skill_2 != null)
		{
            ui.ShowWindow("JinengShuoming", skill_2);
		}
	}

	private void OnShowSkill_3 () {
		if (skill_3 != null)
		{
            ui.ShowWindow("JinengShuoming", skill_3);
		}
	}

	public override void OnShow()
	{
		base.OnShow();

		hero = (MsgHero)args[0];
		onCloseCallback = (System.Action)args [1];

		Init ();
	}

	public override void OnShown(){
		base.OnShown();
	}


	private void Init(){
		var dictHero = db.Get<DictHero>(hero.dictId);
		// curRole is passed by ref so the helper can update the model this view holds between
		// shows.
		HeroUtil.SpawnUiHero (m_main.m_role_root, dictHero.resName, ref curRole);

		m_main.m_ctrl_quality.selectedIndex = dictHero.quality;
		m_main.m_text_name.text = dictHero.name;
		m_main.m_text_desc.text = dictHero.descr;

		int tianfuMax = HeroUtil.GetHeroTianfuMax (hero);
		int tianfuSum = HeroUtil.GetHeroTianfuSum (hero);
		// Shows the current sum with the maximum in brackets, e.g. sum 12 and max 20 gives 12(20).
		m_main.m_text_tianfudian.text = string.Format("{0}({1})", tianfuSum, tianfuMax);

		// The first entry of skillArray is shown at level 1; combo skills follow in the next two
		// buttons.
		int skillId = dictHero.skillArray [0];
		skill_1 = HeroUtil.GetDictSkill (skillId, 1);
		m_main.m_btn_skill_1.icon = FGUIManager.Instance.GetIconUrl ("Home", skill_1.icon);

		// Reset to null first so a hero with fewer combo skills does not keep the previous hero's
		// skill or icon, and the press handler then shows nothing.
		skill_2 = null;
		int[] comboSkillArray = dictHero.comboSkillArray;
		if (comboSkillArray != null && comboSkillArray.Length > 0) {
			skill_2 = HeroUtil.GetDictSkill (comboSkillArray [0], 1);
			m_main.m_btn_skill_2.icon = FGUIManager.Instance.GetIconUrl ("Home", skill_2.icon);
		} else {
			m_main.m_btn_skill_2.icon = null;
		}

		skill_3 = null;
		if (comboSkillArray != null && comboSkillArray.Length > 1) {
			skill_3 = HeroUtil.GetDictSkill (comboSkillArray [1], 1);
			m_main.m_btn_skill_3.icon = FGUIManager.Instance.GetIconUrl ("Home", skill_3.icon);
		} else {
			m_main.m_btn_skill_3.icon = null;
		}

		m_main.m_list.RemoveChildrenToPool ();
		if (hero.tianfuLevelArray != null && hero.tianfuLevelArray.Length > 0) {
			for (int i = 0; i < hero.tianfuLevelArray.Length; i++) {
				int tianfuLevel = hero.tianfuLevelArray [i];
				// Talent ids come from the table row at the same index as the hero's levels, so
				// tianfuArray must be at least as long as tianfuLevelArray.
				int tianfuId = dictHero.tianfuArray [i];
				DictSkill tianfu = HeroUtil.GetDictSkill (tianfuId, tianfuLevel);

				var tianfu_item = (UI_YongbingZhanshiTianfuItem)m_main.m_list.AddItemFromPool ();
				tianfu_item.m_text_tianfu_name.text = tianfu.name;
				tianfu_item.m_text_tianfu_level.text = string.Format ("LV.{0}", tianfuLevel);
			}
		}
	}
}
