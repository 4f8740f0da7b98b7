/*
 * Transition screen that shows a random hero icon on show and, once shown, runs the Action passed
 * as args[0].
 */
using System;
using FairyGUI;
using UnityEngine;
using HellWarriorsBase.Table;

public class FightTransitionView : BaseUiView
{
    private Home.UI_FightTransition m_main;
    private Action showAction;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<TransparentWindow>(this, false, null) as Home.UI_FightTransition;
    }

    public override void OnShow()
    {
        base.OnShow();
        var dictHeroList = db.GetList<DictHero>();
        // With int bounds Range excludes the maximum, so index falls in 0 to Count-1; the hero
        // table must not be empty.
        int index = UnityEngine.Random.Range(0, dictHeroList.Count);
        var heroDict = (DictHero)dictHeroList[index];
        m_main.m_icon_hero.url = ui.GetIconUrl("Home", heroDict.icon);
        showAction = (Action)args[0];
    }

    public override void OnShown()
    {
        base.OnShown();
        if (showAction != null)
        {
            showAction();
        }
    }
}
