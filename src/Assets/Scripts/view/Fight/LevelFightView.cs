/*
 * Runs the in-fight HUD. OnShown reads the player and current mine level data and fills labels for
 * fight, diamond, power, prop total, key progress, the four attribute values, depth and buff
 * counters, caching the counts in fields. UpdateGetProps, UpdateGetAttributes and UpdateGetHeros
 * emit icons through FGUIIconFly, each with an IIconFly adapter defined below. The adapter calls
 * back into this view to take an icon from the pool, find its target point, apply the count when
 * it lands and return it to the pool. OnCreate must run before OnShown, and OnShown before any fly
 * callback, because m_main, mineLevel and dictMineLevel are set there.
 */
using System;
using System.Collections.Generic;
using Home;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using UnityEngine;
using FairyGUI;
using DarkTonic.MasterAudio;


public class LevelFightView : BaseUiView
{
	public FGUIIconFly iconFlyPrefab;
	/// <summary>
	/// Window component set in OnCreate; every label write goes through it.
	/// </summary>
	private UI_LevelFight m_main;
	/// <summary>
	/// Level message and its table row cached by OnShown; depth, key and attribute refreshes read
	/// these rather than fetching again.
	/// </summary>
	private MsgMineLevel mineLevel;
	private DictMineLevel dictMineLevel;
	/// <summary>
	/// Running totals seeded by OnShown; UpdateUiPropIcon adds each landed fly count to these
	/// instead of rereading the data.
	/// </summary>
	private long fight;
	private long gold;
	private long power;
	private long diamond;
	private long propCount;
	private int yaoshiCount;
	/// <summary>
	/// Set by InitCamp and read by FightUnitDead for the role count label.
	/// </summary>
	private FightRoleCamp myCamp;
	private UI_Btn_Fenglinhuoshan_2 btn_fenglinhuoshan;
	/// <summary>
	/// Each attribute keeps a base level and an added level; its label shows their sum.
	/// </summary>
	private int feng;
	private int fengAdd;
	private int lin;
	private int linAdd;
	private int huo;
	private int huoAdd;
	private int shan;
	private int shanAdd;
	
	public override void OnCreate ()
	{
		// The `as` cast gives null if the registered component is not a UI_LevelFight, and the
		// next line would then throw.
		m_main = ui.RegisiterWindow<StaticWindow> (this, true) as UI_LevelFight;
		btn_fenglinhuoshan = m_main.m_btn_fenglinhuoshan;
		m_main.m_btn_pause.onClick.Add (OnShowZhanlipin);
		// The pause button and the prop button open the same "Zhanlipin" window.
		m_main.m_btn_prop.onClick.Add (OnShowZhanlipin);
		btn_fenglinhuoshan.onClick.Add (OnShowFenglinhuoshan);

		// Stretches the fly-icon container to the full screen; every pooled fly icon is added as
		// its child.
		FitFullScreenWidth (m_main.m_iconFly_root);
		FitFullScreenHeight (m_main.m_iconFly_root);
	}

	private void OnShowZhanlipin ()
	{
		ui.ShowWindow ("Zhanlipin");
	}

	private void OnShowFenglinhuoshan ()
	{
		ui.ShowWindow ("YongbingShuxing", 1);
	}

	public override void OnShow ()
	{
		base.OnShow ();
	}

	public override void OnShown ()
	{
		base.OnShown ();
		// Opens "FightHud" alongside this window each time it is shown.
		ui.ShowWindow ("FightHud");

		MsgPlayer player = dm.GetData<MsgPlayer> ();
		mineLevel = dm.GetData<MsgMineLevel> ();
		dictMineLevel = db.Get<DictMineLevel> (mineLevel.dictMineLevelId);

		// Fight value comes from the hero group selected by curGroupIndex.
		SetFight (player.heroGroups [player.curGroupIndex].fight);
		SetGold (PlayerUtil.GetPropCount (mineLevel.propDict, (int)EnumProp.Jinbi));
		SetDiamond (PlayerUtil.GetPropCount (mineLevel.propDict, (int)EnumProp.Zuanshi));
		SetMianbao ();
        // Prop total is the count of Normal and King props plus all heroes in the level;
        // SetUiHeroIcon uses the same sum so both stay consistent.
        SetProp (PlayerUtil.GetAllPropCount(mineLevel.propDict, (int)EnumPropProperty.Normal, (int)EnumPropProperty.King) + PlayerUtil.GetAllHeroCount(mineLevel.heroDict));
		SetHeianCount ((int)PlayerUtil.GetPropCount (mineLevel.propDict, (int)EnumProp.b101));
		SetHuobaCount ((int)PlayerUtil.GetPropCount (mineLevel.propDict, (int)EnumProp.b102));
		SetYaoshi ((int)PlayerUtil.GetPropCount (mineLevel.propDict, (int)EnumProp.Yaoshi));
		// Base level is read from fenglinhuoshanLevel and the added level from
		// fenglinhuoshanLevelAdd, both keyed by the attribute type id.
		SetFeng (LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)EnumFightAttributeType.feng), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)EnumFightAttributeType.feng));
		SetLin (LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)EnumFightAttributeType.lin), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)EnumFightAttributeType.lin));
		SetHuo (LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)EnumFightAttributeType.huo), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)EnumFightAttributeType.huo));
		SetShan (LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)EnumFightAttributeType.shan), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)EnumFightAttributeType.shan));

		UpdateDepth ();
		// A null buff dictionary makes both buff labels show 0.
		UpdateBuffRemainTimes (null);
	}

	public void InitCamp(FightRoleCamp myCamp)
	{
		// Store the camp before refreshing, since FightUnitDead reads myCamp.
		this.myCamp = myCamp;
		FightUnitDead ();
	}

	private void SetFight (long number)
	{
		fight = number;
		m_main.m_label_fight.title = MathUtil.Simplify1000ToStr (fight);
	}

	private void SetGold (long number)
	{
		gold = number;
	}

	private void SetDiamond (long number)
	{
		diamond = number;
		m_main.m_label_diamond.title = MathUtil.Simplify1000ToStr (diamond);
	}

	/// <summary>
	/// The source of the power value depends on level type: putong reads Speed from the level's
	/// props and wuxian from the player's props. Any other level type leaves the label unchanged.
	/// </summary>
	private void SetMianbao ()
	{
		switch ((EnumGameLevelType)dictMineLevel.levelType) {
		case EnumGameLevelType.putong:
			SetMianbao (PlayerUtil.GetPropCount (mineLevel.propDict, (int)EnumProp.Speed));
			break;
		case EnumGameLevelType.wuxian:
			MsgPlayer player = dm.GetData<MsgPlayer> ();
			SetMianbao (PlayerUtil.GetPropCount (player.propDict, (int)EnumProp.Speed));
			break;
		}
	}

	private void SetMianbao (long number)
	{
		power = number;
		m_main.m_label_power.title = MathUtil.Simplify1000ToStr (power);
		m_main.m_label_power.m_ctrl_state.selectedIndex = 1;
	}

	private void SetProp (long number)
	{
		propCount = number;
		m_main.m_btn_prop.title = MathUtil.Simplify1000ToStr (propCount);
	}

	private void SetYaoshi (int number)
	{
		yaoshiCount = number;
		// For example, 2 held of 3 required shows "2/3" with state 2; at 3 or more the state is 1.
		m_main.m_label_yaoshi.title = string.Format ("{0}/{1}", number, dictMineLevel.yaoshiCount);
		m_main.m_label_yaoshi.m_ctrl_state.selectedIndex = number < dictMineLevel.yaoshiCount ? 2 : 1;
	}

	private void SetFeng (int number, int add)
	{
		feng = number;
		fengAdd = add;
		// For example, feng 4 and fengAdd 2 show "6".
		btn_fenglinhuoshan.m_label_feng.title = string.Format ("{0}", feng + fengAdd);
	}

	private void SetLin (int number, int add)
	{
		lin = number;
		linAdd = add;
		btn_fenglinhuoshan.m_label_lin.title = string.Format ("{0}", lin + linAdd);
	}

	private void SetHuo (int number, int add)
	{
		huo = number;
		huoAdd = add;
		btn_fenglinhuoshan.m_label_huo.title = string.Format ("{0}", huo + huoAdd);
	}

	private void SetShan (int number, int add)
	{
		shan = number;
		shanAdd = add;
		btn_fenglinhuoshan.m_label_shan.title = string.Format ("{0}", shan + shanAdd);
	}

	public void FightUnitDead ()
	{
		// Skips the update while the window is hidden; when it is shown, InitCamp must already
		// have set myCamp.
		if (!ui.IsInShow ("LevelFight"))
			return;
		
		m_main.m_label_role.text = string.Format ("{0}/{1}", myCamp.CampCurCount, myCamp.CampAllCount);
	}

	private void CheckPlayerCount (List<MsgFightUnit> units, out int curCount, out int allCount)
	{
		curCount = 0;
		for (int i = 0; i < units.Count; i++) {
			if (units [i].isDead)
				continue;
			curCount++;
		}
		allCount = units.Count;
	}

	public void UpdateDepth ()
	{
		// Row is 1-based and uses integer division: with width 5 and tileIndex 12 it is 12/5+1 =
		// 3, shown as "3/height".
		m_main.m_txt_depth.text = string.Format ("{0}/{1}", (mineLevel.tileIndex) / dictMineLevel.width + 1, dictMineLevel.height);
	}

	public void UpdateBuffRemainTimes (Dictionary<int, int> buffDict)
	{
		// Concatenating with string.Empty turns the int into label text.
		m_main.m_label_gongji.text = string.Empty + GetReaminTimes (buffDict, (int)EnumFightBuff.Power);
		m_main.m_label_du.text = string.Empty + GetReaminTimes (buffDict, (int)EnumFightBuff.UnStound);
	}

	public void SetHeianCount (int number)
	{
		m_main.m_label_heian.text = string.Empty + number;
	}

	public void SetHuobaCount (int number)
	{
		m_main.m_label_huoba.text = string.Empty + number;
	}

	/// <summary>
	/// Returns 0 when the dictionary is null or lacks the buff, otherwise the stored count.
	/// </summary>
	private int GetReaminTimes (Dictionary<int, int> buffDict, int buffType)
	{
		if (buffDict == null || !buffDict.ContainsKey (buffType))
			return 0;
		return buffDict [buffType];
	}

	public void PlayBossAppearAnim (Action appearEndCallback)
	{        
		// Wraps the callback so callers may pass null.
		m_main.m_anim_boss_appear.m_anim_appear.Play (() => {
			if (appearEndCallback != null)
				appearEndCallback ();
		});
	}

	public void UpdateProps (List<int> propUpdateIds)
	{
		if (!ui.IsInShow ("LevelFight"))
			return;

		// Only a Speed change refreshes the HUD; other prop ids are ignored here.
		if (propUpdateIds.Contains ((int)EnumProp.Speed)) {
			SetMianbao ();
		}
	}

	public void Release ()
	{
		FGUIIconFly.Instance.Release ();
	}

	public void UpdatePower ()
	{
		// Recomputes power from data, replacing any value accumulated by fly arrivals.
		SetMianbao ();
	}

	public void ShowJieAlert ()
	{
		// Stopping first makes Play restart the animation from the beginning even if it is still
		// running.
		m_main.m_anim_mianbao_tishi.m_anim_show.Stop ();
		m_main.m_anim_mianbao_tishi.m_anim_show.Play ();
	}

	public void UpdateGetProps (Vector3 pos, List<MsgPropUpdate> propUpdateList)
	{
		// The world position is converted once and every icon in the batch starts from it.
		Vector2 from = UiUtil.WorldToUiPoint (pos);

		for (int i = 0; i < propUpdateList.Count; i++) {
			MsgPropUpdate propUpdate = propUpdateList [i];
			DictProp dictProp = db.Get<DictProp> (propUpdate.prop.dictId);
			// Yaoshi goes through addShow and all other props through add; both use
			// PropIconFlyAdd, so a landing goes to UpdateUiPropIcon.
			if (dictProp.id == (int)EnumProp.Yaoshi)
				FGUIIconFly.Instance.addShow.Emit (new PropIconFlyAdd (this), propUpdate.changedCount, propUpdate.flyNumber, from, dictProp, dictProp.flyAppearSound, dictProp.flyDisappearSound);
			else
				FGUIIconFly.Instance.add.Emit (new PropIconFlyAdd (this), propUpdate.changedCount, propUpdate.flyNumber, from, dictProp, dictProp.flyAppearSound, dictProp.flyDisappearSound);
		}
	}

	public void ReleasePropIcon (GComponent component)
	{
		UI_Hud_IconFly icon = component as UI_Hud_IconFly;
		// Destroys the effect that CreatePropIcon loaded, so a reused pooled icon does not keep an
		// old effect.
		if (icon.m_effect_root.displayObject != null && icon.m_effect_root.displayObject.gameObject != null)
			GameObject.Destroy (icon.m_effect_root.displayObject.gameObject);

		// Detach before returning to the pool; CreatePropIcon adds it back under the same root.
		m_main.m_iconFly_root.RemoveChild (component);
		FGUIPoolManager.Instance.RemoveComponentToPool (component);
	}

	public GComponent CreatePropIcon (object args)
	{
		DictProp dictProp = args as DictProp;
		// Takes a pooled "Hud_IconFly" from "Home", loads the prop's fly effect into it and sets
		// its icon; ReleasePropIcon undoes both.
		UI_Hud_IconFly ui_icon = FGUIPoolManager.Instance.CreateComponentFromPool<UI_Hud_IconFly> ("Home", "Hud_IconFly");
		UiUtil.LoadGameobjectFromPool ("ui", dictProp.flyEffect, ui_icon.m_effect_root);
		ui_icon.m_icon.url = ui.GetIconUrl ("Home", dictProp.flyIcon);
		m_main.m_iconFly_root.AddChild (ui_icon);
		return ui_icon;
	}

	public void UpdateUiPropIcon (object args, int count)
	{
		DictProp dictProp = args as DictProp;
		// flyType picks which running total gets the count, for example gold 100 plus count 20
		// gives 120; unmatched types change nothing.
		switch ((EnumIconFlyType)dictProp.flyType) {
		case EnumIconFlyType.jinbi:
			SetGold (gold + count);
			break;
		case EnumIconFlyType.zuanshi:
			SetDiamond (diamond + count);
			break;
		case EnumIconFlyType.mianbao:			
			SetMianbao (power + count);
			break;
		case EnumIconFlyType.prop:
			SetProp (propCount + count);
			break;
		case EnumIconFlyType.yaoshi:
			SetYaoshi (yaoshiCount + count);
			// Shows the popup on every landing while the key count is at or above the required
			// count.
			if (yaoshiCount >= dictMineLevel.yaoshiCount)
				ui.ShowWindowForce ("PopupMessage", (int)EnumPopupMessageType.common, string.Format ("{0}{1}{2}/{3}", dictProp.name, LanguageUtil.GetText (EnumLanguageTextId.shoujiwanbi), yaoshiCount, dictMineLevel.yaoshiCount));
			break;
		}
	}

	public Vector2 GetUiPropIconPos (object args)
	{
		DictProp dictProp = args as DictProp;
		Vector2 pos = Vector2.zero;
		// Target is the centre of the matching icon in GRoot coordinates; unmatched types return
		// Vector2.zero.
		switch ((EnumIconFlyType)dictProp.flyType) {
		case EnumIconFlyType.jinbi:
			pos = m_main.m_btn_prop.m_icon.LocalToRoot (m_main.m_btn_prop.m_icon.size * 0.5f, GRoot.inst);
			break;
		case EnumIconFlyType.zuanshi:
			pos = m_main.m_label_diamond.m_icon.LocalToRoot (m_main.m_label_diamond.m_icon.size * 0.5f, GRoot.inst);
			break;
		case EnumIconFlyType.mianbao:
			pos = m_main.m_label_power.m_icon.LocalToRoot (m_main.m_label_power.m_icon.size * 0.5f, GRoot.inst);
			break;
		case EnumIconFlyType.prop:
			pos = m_main.m_btn_prop.m_icon.LocalToRoot (m_main.m_btn_prop.m_icon.size * 0.5f, GRoot.inst);
			break;
		case EnumIconFlyType.yaoshi:
			pos = m_main.m_label_yaoshi.m_icon.LocalToRoot (m_main.m_label_yaoshi.m_icon.size * 0.5f, GRoot.inst);
			break;
		}
		return pos;
	}

	public void UseYaoshi (Vector3 pos, Action useEndCallback)
	{
		Vector2 from = UiUtil.WorldToUiPoint (pos);
		MsgMineLevel mineLevel = dm.GetData<MsgMineLevel> ();
		DictMineLevel dictMineLevel = db.Get<DictMineLevel> (mineLevel.dictMineLevelId);
		DictProp dictProp = db.Get<DictProp> ((int)EnumProp.Yaoshi);

		// Emits one use fly carrying the level's required key count, then subtracts that count at
		// once instead of waiting for the fly to land. For example, 3 held with 3 required leaves
		// "0/3".
		FGUIIconFly.Instance.use.Emit (new YaoshiIconFlyUse (this, useEndCallback), dictMineLevel.yaoshiCount, 1, from, dictProp, dictProp.flyAppearSound, dictProp.flyDisappearSound);
		UpdateUiPropIcon (dictProp, -dictMineLevel.yaoshiCount);
	}

	public void UpdateGetAttributes (Vector3 pos, List<MsgAttributeUpdate> attributeUpdateList)
	{
		Vector2 from = UiUtil.WorldToUiPoint (pos);

		for (int i = 0; i < attributeUpdateList.Count; i++) {
			MsgAttributeUpdate heroUpdate = attributeUpdateList [i];
			DictFightAttributeType dictFightAttributeType = db.Get<DictFightAttributeType> (heroUpdate.attributeType);
			// Each attribute update flies exactly one icon with count 1.
			FGUIIconFly.Instance.add.Emit (new AttributeIconFlyAdd (this), 1, 1, from, dictFightAttributeType, dictFightAttributeType.flyAppearSound, dictFightAttributeType.flyDisappearSound);
		}
	}

	public void ReleaseAttributeIcon (GComponent component)
	{
		// No effect to destroy here, because CreateAttributeIcon loads none.
		m_main.m_iconFly_root.RemoveChild (component);
		FGUIPoolManager.Instance.RemoveComponentToPool (component);
	}

	public GComponent CreateAttributeIcon (object args)
	{
		DictFightAttributeType dictFightAttributeType = args as DictFightAttributeType;
		UI_Hud_IconFly ui_icon = FGUIPoolManager.Instance.CreateComponentFromPool<UI_Hud_IconFly> ("Home", "Hud_IconFly");
		ui_icon.m_icon.url = ui.GetIconUrl ("Home", dictFightAttributeType.flyIcon);
		m_main.m_iconFly_root.AddChild (ui_icon);
		return ui_icon;
	}

	public void SetUiAttributeIcon (object args, int propCount)
	{
		DictFightAttributeType dictFightAttributeType = args as DictFightAttributeType;
		// Ignores propCount and rereads both levels for the landed attribute from the cached
		// mineLevel.
		switch ((EnumFightAttributeType)dictFightAttributeType.id) {
		case EnumFightAttributeType.feng:
			SetFeng (LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)EnumFightAttributeType.feng), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)EnumFightAttributeType.feng));
			break;
		case EnumFightAttributeType.lin:
			SetLin (LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)EnumFightAttributeType.lin), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)EnumFightAttributeType.lin));
			break;
		case EnumFightAttributeType.huo:
			SetHuo (LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)EnumFightAttributeType.huo), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)EnumFightAttributeType.huo));
			break;
		case EnumFightAttributeType.shan:
			SetShan (LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)EnumFightAttributeType.shan), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)EnumFightAttributeType.shan));
			break;
		}
	}

	public Vector2 GetUiAttributeIconPos (object args)
	{
		Vector2 pos = Vector2.zero;
		DictFightAttributeType dictFightAttributeType = args as DictFightAttributeType;
		switch ((EnumFightAttributeType)dictFightAttributeType.id) {
		case EnumFightAttributeType.feng:
			pos = btn_fenglinhuoshan.m_label_feng.m_icon.LocalToRoot (btn_fenglinhuoshan.m_label_feng.m_icon.size * 0.5f, GRoot.inst);
			break;
		case EnumFightAttributeType.lin:
			pos = btn_fenglinhuoshan.m_label_lin.m_icon.LocalToRoot (btn_fenglinhuoshan.m_label_lin.m_icon.size * 0.5f, GRoot.inst);
			break;
		case EnumFightAttributeType.huo:
			pos = btn_fenglinhuoshan.m_label_huo.m_icon.LocalToRoot (btn_fenglinhuoshan.m_label_huo.m_icon.size * 0.5f, GRoot.inst);
			break;
		case EnumFightAttributeType.shan:
			pos = btn_fenglinhuoshan.m_label_shan.m_icon.LocalToRoot (btn_fenglinhuoshan.m_label_shan.m_icon.size * 0.5f, GRoot.inst);
			break;
		}
		return pos;
	}

	public void UpdateGetHeros (Vector3 pos, List<MsgHeroUpdate> heroUpdateList)
	{
		Vector2 from = UiUtil.WorldToUiPoint (pos);

		for (int i = 0; i < heroUpdateList.Count; i++) {
			MsgHeroUpdate heroUpdate = heroUpdateList [i];
			DictHero dictHero = db.Get<DictHero> (heroUpdate.hero.dictId);
			// One icon per hero update, with count 1.
			FGUIIconFly.Instance.add.Emit (new HeroIconFlyAdd (this), 1, 1, from, dictHero, dictHero.flyAppearSound, dictHero.flyDisappearSound);
		}
	}

	public void ReleaseHeroIcon (GComponent component)
	{
		m_main.m_iconFly_root.RemoveChild (component);
		FGUIPoolManager.Instance.RemoveComponentToPool (component);
	}

	public GComponent CreateHeroIcon (object args)
	{
		DictHero dictHero = args as DictHero;
		UI_Hud_IconFly ui_icon = FGUIPoolManager.Instance.CreateComponentFromPool<UI_Hud_IconFly> ("Home", "Hud_IconFly");
		ui_icon.m_icon.url = ui.GetIconUrl ("Home", dictHero.flyIcon);
		m_main.m_iconFly_root.AddChild (ui_icon);
		return ui_icon;
	}

	public void SetUiHeroIcon (object args, int propCount)
	{
        // Recomputes the total with the same formula as OnShown instead of adding the count.
        SetProp (PlayerUtil.GetAllPropCount(mineLevel.propDict, (int)EnumPropProperty.Normal, (int)EnumPropProperty.King) + PlayerUtil.GetAllHeroCount(mineLevel.heroDict));
	}

	public Vector2 GetUiHeroIconPos (object args)
	{
		// Every hero icon flies to the prop button.
		Vector2 pos = m_main.m_btn_prop.m_icon.LocalToRoot (m_main.m_btn_prop.m_icon.size * 0.5f, GRoot.inst);
		return pos;
	}
}

/// <summary>
/// IIconFly adapter that routes create, release, position and landing to the view's prop methods.
/// </summary>
public class PropIconFlyAdd : IIconFly
{
	private LevelFightView view;

	public PropIconFlyAdd (LevelFightView view)
	{
		this.view = view;
	}

	public void ReleaseIcon (GComponent component)
	{
		view.ReleasePropIcon (component);
	}

	public GComponent CreateIcon (object args)
	{
		return view.CreatePropIcon (args);
	}

	public void FlyEnd (object args, int count)
	{
		view.UpdateUiPropIcon (args, count);		
	}

	public Vector2 GetUiIconPos (object args)
	{
		return view.GetUiPropIconPos (args);
	}
}

/// <summary>
/// Reuses the prop icon methods, but on landing only runs the callback, because UseYaoshi already
/// subtracted the keys.
/// </summary>
public class YaoshiIconFlyUse : IIconFly
{
	private LevelFightView view;
	private Action useEndCallback;

	public YaoshiIconFlyUse (LevelFightView view, Action useEndCallback)
	{
		this.view = view;
		this.useEndCallback = useEndCallback;
	}

	public void ReleaseIcon (GComponent component)
	{
		view.ReleasePropIcon (component);
	}

	public GComponent CreateIcon (object args)
	{
		return view.CreatePropIcon (args);
	}

	public void FlyEnd (object args, int count)
	{
		if (useEndCallback != null)
			useEndCallback ();
	}

	public Vector2 GetUiIconPos (object args)
	{
		return view.GetUiPropIconPos (args);
	}
}

/// <summary>
/// IIconFly adapter that routes the four callbacks to the view's attribute methods.
/// </summary>
public class AttributeIconFlyAdd : IIconFly
{
	private LevelFightView view;

	public AttributeIconFlyAdd (LevelFightView view)
	{
		this.view = view;
	}

	public void ReleaseIcon (GComponent component)
	{
		view.ReleaseAttributeIcon (component);
	}

	public GComponent CreateIcon (object args)
	{
		return view.CreateAttributeIcon (args);
	}

	public void FlyEnd (object args, int propCount)
	{
		view.SetUiAttributeIcon (args, propCount);
	}

	public Vector2 GetUiIconPos (object args)
	{
		return view.GetUiAttributeIconPos (args);
	}
}

/// <summary>
/// IIconFly adapter that routes the four callbacks to the view's hero methods.
/// </summary>
public class HeroIconFlyAdd : IIconFly
{
	private LevelFightView view;

	public HeroIconFlyAdd (LevelFightView view)
	{
		this.view = view;
	}

	public void ReleaseIcon (GComponent component)
	{
		view.ReleaseHeroIcon (component);
	}

	public GComponent CreateIcon (object args)
	{
		return view.CreateHeroIcon (args);
	}

	public void FlyEnd (object args, int count)
	{
		view.SetUiHeroIcon (args, count);
	}

	public Vector2 GetUiIconPos (object args)
	{
		return view.GetUiHeroIconPos (args);
	}
}
