/*
 * Lists the heroes and the props of two kinds held in the MsgMineLevel data, with a count of each
 * group, and pauses game time while the window is on stage. OnCreate wires the buttons once, and
 * Init runs on every show to rebuild the list from pooled items. Quitting opens a confirm window.
 * Its OK callback closes this panel, raises fightEndSignal and sends a RequestOverMineLevel for
 * the level's tile index with false.
 */
using System;
using System.Linq;
using SimpleUI;
using SimpleModel;
using FairyGUI;
using Home;
using HellWarriorsBase.Message;
using DG.Tweening;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using UnityEngine;
using Assets.Scripts.Gameplay.UI.Popup;
using strange.extensions.signal.impl;
using DarkTonic.MasterAudio;

public class ZhanlipinView : BaseUiView
{
    private UI_Zhanlipin m_main;

    //EVENT
    public Signal fightEndSignal = new Signal();

    public override void OnCreate()
    {
        m_main = (UI_Zhanlipin)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_btn_close.onClick.Add(OnBack);
        m_main.m_btn_quit.onClick.Add(OnQuit);
        m_main.m_btn_zhandoushuoming.onClick.Add(OnClickZhandoushuoming);
        // A timeScale of 0 stops Unity's scaled time while the window is on stage. Removal sets it
        // to 1 whatever value was in force before the window appeared.
        ui.GetWindow(WinNames.Zhanlipin).onAddedToStage.Add(delegate
        {
            Time.timeScale = 0;
        });
        ui.GetWindow(WinNames.Zhanlipin).onRemovedFromStage.Add(delegate
        {
            Time.timeScale = 1;
        });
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

    private void Init()
    {
        MsgMineLevel mineLevel = dm.GetData<MsgMineLevel>();
        MsgPlayer player = dm.GetData<MsgPlayer>();
        // Prop ids 1 and 2 fill these two labels, and their counts are read from the level's prop
        // dictionary, not the player's.
        m_main.m_label_gold.title = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(mineLevel.propDict, 1));
        m_main.m_label_zuanshi.title = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(mineLevel.propDict, 2));
        long propCount = 0;
        m_main.m_list.RemoveChildrenToPool();
        foreach (var item in mineLevel.heroDict)
        {
            UI_ZhanlipinItem ui_item = (UI_ZhanlipinItem)m_main.m_list.AddItemFromPool();
            ui_item.m_ctrl_type.selectedIndex = 1;
            UiUtil.SetHeroIcon(ui_item.m_icon, item.Value, EnumYongbingShowType.tianfu);
            var dictHero = db.Get<DictHero>(item.Value.dictId);
            // Index 0 when the hero's group is already in the player's obtained list, 1 otherwise.
            ui_item.m_ctrl_new.selectedIndex = player.gettedHeroGroupList.Contains(dictHero.heroGroupId) ? 0 : 1;
            FGUITouchHoldManager.inst.TouchHold(ui_item, m_main.m_popupArea, false, "Intro", dictHero.name, dictHero.descr);
        }
        foreach (var item in mineLevel.propDict)
        {
            var dictProp = db.Get<DictProp>(item.Key);
            // Only props whose propProperty is 1 or 2 get an item and add to the total. For
            // example, passing props with numbers 5 and 3 give 8, and a third prop with
            // propProperty 3 is skipped.
            if (dictProp.propProperty != 1 && dictProp.propProperty != 2)
            {
                continue;
            }
            UI_ZhanlipinItem ui_item = (UI_ZhanlipinItem)m_main.m_list.AddItemFromPool();
            ui_item.m_ctrl_type.selectedIndex = 0;

            var msgProp = item.Value;
            ui_item.m_icon_prop.url = FGUIManager.Instance.GetIconUrl("Home", dictProp.icon);
            ui_item.m_text_prop_count.text = string.Format("x{0}", msgProp.number);
            propCount += msgProp.number;
            FGUITouchHoldManager.inst.TouchHold(ui_item, m_main.m_popupArea, false, "Intro", dictProp.name, dictProp.descr);
        }
        m_main.m_text_hero_count.text = MathUtil.Simplify1000ToStr(mineLevel.heroDict.Count);
        m_main.m_text_prop_count.text = MathUtil.Simplify1000ToStr(propCount);
    }

    private void OnQuit()
    {
        var box = new ConfirmBoxObject();
        // The level data is read inside the callback, after the panel has closed, so the tile
        // index is the one current when OK is pressed.
        box.onOk = delegate
        {
            ui.CloseWindow(WinNames.Zhanlipin);
            MsgMineLevel mineLevel = dm.GetData<MsgMineLevel>();
            fightEndSignal.Dispatch();
            var requestOverMineLevel = new RequestOverMineLevel();
            requestOverMineLevel.Request(mineLevel.tileIndex, false);
        };
        ui.ShowWindow(WinNames.QuitConfirm, box);
    }
    private void OnBack()
    {
        ui.CloseWindow(WinNames.Zhanlipin);
    }

    private void OnClickZhandoushuoming()
    {
        ui.CloseWindow(WinNames.Zhanlipin);
        ui.ShowWindow(WinNames.ZhandouShuoming);
    }
}
