/*
 * Lets a new player step through DictHeroPreset rows and see each preset's hero model and name.
 * The player can also fill the name box with a random name, then send the chosen name and preset
 * id in a RequestSetNewPlayer. Init resets the selection to the first preset on every OnShown.
 */
using UnityEngine;
using FairyGUI;
using System;
using Common;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using System.Collections.Generic;

public class XuanrenView : BaseUiView
{
    private UI_Xuanren m_main;

    private List<object> presetList;
    private int selectIndex;

    private FightRoleItem curRole;

    public XuanrenView()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_Xuanren)ui.RegisiterWindow<MaskWindow>(this, true, "BlackMaskFullScreen");
        m_main.m_btn_randomName.onClick.Add(OnClickRandomName);
        m_main.m_btn_last.onClick.Add(OnClickLastHero);
        m_main.m_btn_next.onClick.Add(OnClickNextHero);
        m_main.m_btn_start.onClick.Add(OnClickStart);

        // The name box's initial text is remembered so Start can reject a name the player never
        // changed.
        defaultName = m_main.m_text_inputName.text;
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnShown()
    {
        base.OnShown();

        Init();
    }

    private void Init()
    {
        presetList = db.GetList<DictHeroPreset>();
        selectIndex = 0;
        SetHero();
    }

    private void SetHero()
    {
        DictHeroPreset preset = (DictHeroPreset)presetList[selectIndex];
        DictHero dictHero = db.Get<DictHero>(preset.dictHeroId);
        // curRole is passed by ref, letting the helper update which role model the view holds
        // between selections.
        HeroUtil.SpawnUiHero(m_main.m_role_root, dictHero.resName, ref curRole);

        m_main.m_text_heroDesc.text = dictHero.name;
    }

    private string defaultName;

    private void OnClickRandomName()
    {
        // Names are always built from DictMakeName row 1.
        DictMakeName dictMakeName = db.Get<DictMakeName>(1);
        string nickname = MakeNameUtil.GetRandomName(dictMakeName.xingArray, dictMakeName.mingArray);
        m_main.m_text_inputName.text = nickname;
    }

    private void OnClickLastHero()
    {
        selectIndex--;
        // Wraps backwards, e.g. with 3 presets, stepping back from 0 selects 2.
        if (selectIndex < 0)
        {
            selectIndex = presetList.Count - 1;
        }

        SetHero();
    }

    private void OnClickNextHero()
    {
        selectIndex++;
        if (selectIndex >= presetList.Count)
        {
            selectIndex = 0;
        }

        SetHero();
    }

    private void OnClickStart()
    {
        // The comparison is exact, so any edit, even whitespace, counts as a different name.
        if(m_main.m_text_inputName.text.Equals(defaultName))
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.nameBuhefa));
            return;
        }


        DictHeroPreset preset = (DictHeroPreset)presetList[selectIndex];

        RequestSetNewPlayer requestSetNewPlayer = new RequestSetNewPlayer();
        requestSetNewPlayer.Request(m_main.m_text_inputName.text, preset.id);
    }
}
