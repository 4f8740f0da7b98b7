/*
 * Drives the main Zhucheng screen: its building and top-bar buttons open windows or dispatch a tab
 * index through changeHomeTabSignal, which the mediator forwards. Scroll events shift two
 * background layer groups by fractions of the scroll position to give a parallax effect. OnShow
 * sets the name, the Shenshu button and the Gonggao flag. OnShown refreshes the button badges and
 * restores the saved scroll position. Most public refresh methods are called from mediator signals
 * and return early unless the "Zhucheng" window is showing; OnShown runs those refreshes again, so
 * values that changed while the screen was hidden are picked up on return.
 */
using System.Collections.Generic;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using UnityEngine;
using System;
using HellWarriorsBase.Base;
using DG.Tweening;

public class ZhuchengView : BaseUiView
{
    public Signal<List<MsgProp>> buyPropSignal = new Signal<List<MsgProp>>();

    public Signal<int> changeHomeTabSignal = new Signal<int>();

    UI_Zhucheng m_main;
    UI_Zhucheng_Scene_1 m_zhucheng;

    UI_Zhucheng_Scene scrolScene;
    /// <summary>
    /// A scroll X position restored in OnShown; 0 means nothing is restored.
    /// </summary>
    public float viewportXInit;

    public override void OnCreate()
    {
        m_main = (UI_Zhucheng)ui.RegisiterWindow<StaticWindow>(this, true);
        m_zhucheng = m_main.m_zhucheng.m_zhucheng;
        scrolScene = m_main.m_zhucheng;

        FitFullScreen();
        OnCreateZhucheng();

        // Handling both onScroll and onScrollEnd keeps the layers matched to the scroll position
        // while it moves and once it stops.
        scrolScene.scrollPane.onScroll.Add(()=> 
        { 
            FixLayersGroupPos(); 
        });
        scrolScene.scrollPane.onScrollEnd.Add(()=> 
        { 
            FixLayersGroupPos(); 
        });
    }
    
    void FixLayersGroupPos()
    {
        var portMove = scrolScene.scrollPane.posX;
        // Both layers are placed relative to scene1Group. For example, with posX 100 and
        // scene1Group.x 0, scene6Group moves to 90 and scene5Group to 60.
        m_zhucheng.m_scene6Group.x = m_zhucheng.m_scene1Group.x + portMove * 0.9f;
        m_zhucheng.m_scene5Group.x = m_zhucheng.m_scene1Group.x + portMove * 0.6f;
    }

    public override void OnShow()
    {
        base.OnShow();

        UpdateShenshu();

        UpdatePlayerName();

        UpdateShowGonggao();
    }

    public override void OnShown()
    {
        base.OnShown();

        OnShowZhucheng();
        
        if (viewportXInit != 0)
        {
            // The layers are realigned right after this call so they match the restored position
            // at once.
            scrolScene.scrollPane.SetPosX(viewportXInit, false);
            FixLayersGroupPos();
        }
    }

    void FitFullScreen()
    {
        FitFullScreenWidth(scrolScene);
    }

    void OnCreateZhucheng()
    {
        UiUtil.LoadGameobjectFromPool("ui", "tx_huoyan1", m_zhucheng.m_btn_maoxian.m_effect_root);

        m_zhucheng.m_btn_maoxian.onClick.Add(OnClickPutongLevel);
        m_zhucheng.m_btn_wuxianguanqia.onClick.Add(OnClickWuxianLevel);
        m_zhucheng.m_btn_youjian.onClick.Add(OnClickYouxiang);
        // The scene buttons and top-bar buttons share some tab indices: 4, 3 and 2 are dispatched
        // from both sets.
        m_zhucheng.m_btn_jiuguan.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(4);
        });
        m_zhucheng.m_btn_shangdian.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(3);
        });
        m_zhucheng.m_btn_cangku.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(5);
        });
        m_zhucheng.m_btn_chengbao.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(2);
        });
        m_zhucheng.m_btn_shenshu.onClick.Add(OnClickYueka);
        m_zhucheng.m_btn_yongbing.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(1);
        });
        
        m_main.m_btn_huodong.onClick.Add(() =>
        {
            ui.ShowWindow("Huodong");
        });
        m_main.m_btn_duihuanma.onClick.Add(() =>
        {
            ui.ShowWindow("Duihuanma");
        });
        m_main.m_btn_maoxian.onClick.Add(OnClickPutongLevel);
        m_main.m_btn_wujin.onClick.Add(OnClickWuxianLevel);
        m_main.m_btn_jingji.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(2);
        });
        m_main.m_btn_jiuguan.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(4);
        });
        m_main.m_btn_shangdian.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(3);
        });
        m_main.m_btn_shezhi.onClick.Add(OnClickShezhi);
    }

    public void UpdateShenshu()
    {
        // Row 1 of DictCommon chooses the Yueka layout: 1 when vipMode is 1, otherwise 0.
        DictCommon dictCommon = db.Get<DictCommon>(1);
        m_zhucheng.m_ctrl_yueka.selectedIndex = dictCommon.vipMode == 1 ? 1 : 0;

        MsgPlayer msgPlayer = dm.GetData<MsgPlayer>();
        m_zhucheng.m_btn_shenshu.m_ctrl_state.selectedIndex = msgPlayer.vipLevel <= 0 ? 0 : 1;
    }

    public void UpdatePlayerName()
    {
        MsgPlayer msgPlayer = dm.GetData<MsgPlayer>();
        m_main.m_text_name.text = msgPlayer.name;
    }

    void OnShowZhucheng()
    {
        RefreshYouxiang();
        RefreshWuxianLevel();
        UpdateUnlock();
        RefreshBtnJiuguanChange();
        RefreshBtnYonbingChange();
    }

    void OnClickPutongLevel()
    {
        ui.ShowWindow("Zhangjie");
    }

    void OnClickYouxiang()
    {
        ui.ShowWindow("Youxiang");
    }

    void OnClickShezhi()
    {
        ui.ShowWindow("Shezhi");
    }

    void OnClickYueka()
    {
        ui.ShowWindow("Yueka");
    }

    /// <summary>
    /// Checks run in order: unlock 3, then the refresh count, then the levels available; each
    /// failure shows its own popup and stops there.
    /// </summary>
    void OnClickWuxianLevel()
    {
        MsgPlayer global_player = dm.GetData<MsgPlayer>();
        if (!PlayerUtil.GetUnlockState(global_player.unlockArray, 3))
        {
            //未解锁
            DictUnlock dictUnlock = db.Get<DictUnlock>(3L);
            ui.ShowWindowForce("PopupMessage", 1, dictUnlock.descr);
        }
        else if (global_player.wuxianLevelTimeUp.refreshTimes <= 0)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.yaoshiBuzu));
        }
        else
        {
            // Selects levels with wuxianLevelId from 1 up to one past the highest completed level;
            // for example, completed 4 gives ids 1 to 5.
            string selectDictMineLevel = string.Format("select * from DictMineLevel where wuxianLevelId > 0 and wuxianLevelId <= {0}", global_player.completedMaxWuxianLevelId + 1);
            var dictMines = db.GetList<DictMineLevel>(selectDictMineLevel);
            // With more than one level available, the player chooses in the WuxianGuanqia window;
            // otherwise the single level is started directly after the prop 3 and hero-count
            // checks.
            if (dictMines.Count > 1)
            {
                //多关卡可选
                ui.ShowWindow("WuxianGuanqia");
            }
            else
            {
                //单关卡可选
                if (!PlayerUtil.IsPropReady(global_player.propDict, 3L, dictMines[0].costPower))
                {
                    ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.mianbaoBuzu));
                }
                else
                {
                    DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(global_player);
                    if (global_player.heroDict.Count >= dictPlayer.maxHeroCount)
                    {
                        ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.chaochuyongbingshangxian));
                    }
                    else
                    {
                        // The current window is backed up before the request is sent.
                        ui.BackupWindow();
                        
                        //发送协议
                        RequestCreateMineLevel request = new RequestCreateMineLevel();
                        request.Request(dictMines[0].id);
                    }
                }

            }
        }
    }

    public void RefreshYouxiang()
    {
        if (!ui.IsInShow("Zhucheng"))
        {
            return;
        }

        MsgPlayer player = dm.GetData<MsgPlayer>();
        // The mail button changes state whenever the email list holds any entry.
        m_zhucheng.m_btn_youjian.m_ctrl_change.selectedIndex = player.emailList.Count <= 0 ? 0 : 1;
    }

    public void RefreshWuxianLevel()
    {
        if (!ui.IsInShow("Zhucheng"))
        {
            return;
        }

        MsgPlayer global_player = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(global_player);
        int curCount = global_player.wuxianLevelTimeUp.refreshTimes;
        m_zhucheng.m_btn_wuxianguanqia.m_text_times.text = string.Format("x{0}", curCount);
        //未上限
        m_zhucheng.m_btn_wuxianguanqia.m_ctrl_maxCount.selectedIndex = curCount < dictPlayer.maxWuxianyaoshiCount ? 0 : 1;

        RefreshWuxianLevelCountDown();
    }

    public void RefreshWuxianLevelCountDown()
    {
        if (!ui.IsInShow("Zhucheng"))
        {
            return;
        }

        MsgPlayer global_player = dm.GetData<MsgPlayer>();
        m_zhucheng.m_btn_wuxianguanqia.m_text_countDown.text = MathUtil.DoubleToCountDownStr(global_player.wuxianLevelTimeUp.waitingTime);
    }

    /// <summary>
    /// Unlike the other refreshes, this runs with no IsInShow check, so the button states update
    /// even while the screen is hidden.
    /// </summary>
    public void UpdateUnlock()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        m_main.m_btn_maoxian.grayed = false;
        m_main.m_btn_wujin.grayed = !PlayerUtil.GetUnlockState(player.unlockArray, 3);
        m_zhucheng.m_btn_wuxianguanqia.m_ctrl_state.selectedIndex = !PlayerUtil.GetUnlockState(player.unlockArray, 3) ? 0 : 1;

        m_main.m_btn_jingji.grayed = !PlayerUtil.GetUnlockState(player.unlockArray, 1);
    }

    public void RefreshBtnYonbingChange()
    {
        if (!ui.IsInShow("Zhucheng"))
        {
            return;
        }

        MsgPlayer player = dm.GetData<MsgPlayer>();
        bool allAttributeLevelMax = PlayerUtil.IsCurHeroGroupFull(player) || PlayerUtil.IsAllHeroInCurHeroGroup(player);
        bool shengji = PlayerUtil.IsGroupHeroShengjiRedDot(player);
        bool juexing = PlayerUtil.IsGroupHeroJuexingRedDot(player);
        bool qianghua = PlayerUtil.IsGroupHeroQianghuaRedDot(player);
        bool jinhua = PlayerUtil.IsGroupHeroJinhuaRedDot(player);
        // The badge shows when the current group has room and some heroes are not in it, or when
        // any group hero has a Shengji, Juexing, Qianghua or Jinhua red dot.
        bool change = !allAttributeLevelMax || (shengji || juexing || qianghua || jinhua);
        m_zhucheng.m_btn_yongbing.m_ctrl_change.selectedIndex = !change ? 0 : 1;
    }

    public void RefreshBtnJiuguanChange()
    {
        if (!ui.IsInShow("Zhucheng"))
        {
            return;
        }

        MsgPlayer player = dm.GetData<MsgPlayer>();
        bool change = PlayerUtil.IsYuanlizhaohuanRedDot(player);
        m_zhucheng.m_btn_jiuguan.m_ctrl_change.selectedIndex = !change ? 0 : 1;
    }
    
    /// <summary>
    /// Only the affected badges are recomputed: prop 5 refreshes Jiuguan, and prop 1 or 2 refreshes
    /// Yongbing.
    /// </summary>
    public void UpdateProps(List<int> propUpdateIds)
    {
        if (!ui.IsInShow("Zhucheng"))
        {
            return;
        }

        if (propUpdateIds.Contains(5))
        {
            RefreshBtnJiuguanChange();
        }

        if (propUpdateIds.Contains(1) || propUpdateIds.Contains(2))
        {
            RefreshBtnYonbingChange();
        }
    }

    public void UpdateShowGonggao()
    {
        // When the isShowGonggao key is absent or holds any value other than 1, state 0 is used.
        if (PlayerPrefs.HasKey("isShowGonggao") && PlayerPrefs.GetInt("isShowGonggao") == 1)
        {
            m_main.m_btn_shezhi.m_ctrl_change.selectedIndex = 1;
        }
        else
        {
            m_main.m_btn_shezhi.m_ctrl_change.selectedIndex = 0;
        }
    }
}
