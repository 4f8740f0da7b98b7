/*
 * Shows the PvP fight screen: two camp panels, each with a name, four level labels and a bar of
 * current over total heroes, plus a skip button. InitCamp stores both camps and sets the fixed
 * parts, and FightUnitDead refreshes the bars from the stored camps. FightRound records the round
 * count that gates skipping, and FightEnd hides the skip button. A permitted skip only raises
 * fightEndSignal, which the mediator forwards.
 */
using System;
using FairyGUI;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

public class PvpFightView : BaseUiView
{
    private UI_PvpFight m_main;

    public Signal fightEndSignal = new Signal();//快速战斗完成向mediator发送信号的signal

    /// <summary>
    /// Last round number passed to FightRound; OnClickSkip compares it against the player's
    /// forced-round count.
    /// </summary>
    private int fightRounds;

    private FightRoleCamp myCamp;

    private FightRoleCamp enemyCamp;

    public PvpFightView()
        : base()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_PvpFight)ui.RegisiterWindow<StaticWindow>(this);
        m_main.m_btn_skip.onClick.Add(OnClickSkip);
    }

    public override void OnShow()
    {
        base.OnShow();
        ui.ShowWindow(WinNames.FightHud);
        m_main.m_btn_skip.visible = true;
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    public void InitCamp(FightRoleCamp myCamp, FightRoleCamp enemyCamp)
    {
        this.myCamp = myCamp;
        this.enemyCamp = enemyCamp;
        m_main.m_label_my.m_text_name.text = myCamp.CampName;
        m_main.m_label_my.m_bar_heroCount.max = myCamp.CampAllCount;
        // Each of the four labels shows LevelUtil.GetFenglinhuoshanLevel for the same camp value,
        // with a different second argument from 12 through 15.
        m_main.m_label_my.m_label_feng.title = string.Empty + LevelUtil.GetFenglinhuoshanLevel(myCamp.FenglinhuoshanLevel, 12);
        m_main.m_label_my.m_label_lin.title = string.Empty + LevelUtil.GetFenglinhuoshanLevel(myCamp.FenglinhuoshanLevel, 13);
        m_main.m_label_my.m_label_huo.title = string.Empty + LevelUtil.GetFenglinhuoshanLevel(myCamp.FenglinhuoshanLevel, 14);
        m_main.m_label_my.m_label_shan.title = string.Empty + LevelUtil.GetFenglinhuoshanLevel(myCamp.FenglinhuoshanLevel, 15);

        m_main.m_label_enemy.m_text_name.text = enemyCamp.CampName;
        m_main.m_label_enemy.m_bar_heroCount.max = enemyCamp.CampAllCount;
        m_main.m_label_enemy.m_label_feng.title = string.Empty + LevelUtil.GetFenglinhuoshanLevel(enemyCamp.FenglinhuoshanLevel, 12);
        m_main.m_label_enemy.m_label_lin.title = string.Empty + LevelUtil.GetFenglinhuoshanLevel(enemyCamp.FenglinhuoshanLevel, 13);
        m_main.m_label_enemy.m_label_huo.title = string.Empty + LevelUtil.GetFenglinhuoshanLevel(enemyCamp.FenglinhuoshanLevel, 14);
        m_main.m_label_enemy.m_label_shan.title = string.Empty + LevelUtil.GetFenglinhuoshanLevel(enemyCamp.FenglinhuoshanLevel, 15);

        // Called here so the bars and count texts are filled as soon as their max values are set.
        FightUnitDead();
    }

    //点击跳过
    private void OnClickSkip()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);
        // Skipping is refused until more rounds than dictPlayer.pvpRankForceRoundsCount have
        // passed. With a count of 3, rounds 0 to 3 show the popup and round 4 dispatches.
        if (fightRounds <= dictPlayer.pvpRankForceRoundsCount)
        {
            ui.ShowWindowForce(WinNames.PopupMessage, 1, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.vipFightRounds));
        }
        else
        {
            fightEndSignal.Dispatch();
        }
        
    }

    public void Release()
    {
        
    }

    //敌方我方热度发生改变，改变双方进度条
    public void FightUnitDead()
    {
        // Does nothing while the PvpFight window is not shown, so a death reported after it closes
        // leaves the widgets alone.
        if (!ui.IsInShow(WinNames.PvpFight))
        {
            return;
        }
        m_main.m_label_my.m_bar_heroCount.value = myCamp.CampCurCount;
        m_main.m_label_my.m_text_process.text = string.Format("{0}/{1}", myCamp.CampCurCount, m_main.m_label_my.m_bar_heroCount.max);

        m_main.m_label_enemy.m_bar_heroCount.value = enemyCamp.CampCurCount;
        m_main.m_label_enemy.m_text_process.text = string.Format("{0}/{1}", enemyCamp.CampCurCount, m_main.m_label_enemy.m_bar_heroCount.max);
    }

    public void FightRound(int rounds)
    {
        this.fightRounds = rounds;
    }

    //战斗结束
    public void FightEnd()
    {
        m_main.m_btn_skip.visible = false;
    }
}
