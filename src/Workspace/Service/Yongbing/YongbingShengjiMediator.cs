/*
 * Connects the hero level-up view to app-wide signals. OnRegister attaches the level, juexing,
 * qianghua and tupo result handlers and forwards the remaining signals straight to view methods,
 * and OnRemove detaches exactly the same delegates. Each of the four result handlers refreshes the
 * view. Three of them first clear the view's "ShengjiMore" state.
 */
using FairyGUI;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using UnityEngine;

public class YongbingShengjiMediator : BaseMediator<YongbingShengjiView>
{
    [Inject]
    public UpgradeHeroLevelSignal HeroUpgradeLevelSignal { get; set; }
    [Inject]
    public UpgradeHeroJuexingSignal UpgradeHeroJuexingSignal { get; set; }
    [Inject]
    public UpgradeHeroQianghuaSignal UpgradeHeroQianghuaSignal { get; set; }
    [Inject]
    public UpgradeHeroTupoSignal UpgradeHeroTupoSignal { get; set; }

    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }
    [Inject]
    public ZhenrongStateChangeSignal ZhenrongStateChangeSignal { get; set; }
    [Inject]
    public UpdatePropsSignal UpdatePropsSignal { get; set; }
    [Inject]
    public PlayerUpdateSignal PlayerUpdateSignal { get; set; }

    public override void OnRegister()
    {
        HeroUpgradeLevelSignal.AddListener(Level);
        UpgradeHeroJuexingSignal.AddListener(Juexing);
        UpgradeHeroQianghuaSignal.AddListener(Qianghua);
        UpgradeHeroTupoSignal.AddListener(Tupo);

        // The view's own close signal is relayed to the app-wide CloseAboveHomeSignal.
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
        ZhenrongStateChangeSignal.AddListener(view.RefreshZhenrongStateChange);
        UpdatePropsSignal.AddListener(view.UpdateProps);
        PlayerUpdateSignal.AddListener(view.OnPlayerUpdate);
    }

    public override void OnRemove()
    {
        // These must be the same method groups that OnRegister added so that removal matches;
        // otherwise the view would keep receiving callbacks after it is torn down.
        HeroUpgradeLevelSignal.RemoveListener(Level);
        UpgradeHeroJuexingSignal.RemoveListener(Juexing);
        UpgradeHeroQianghuaSignal.RemoveListener(Qianghua);
        UpgradeHeroTupoSignal.RemoveListener(Tupo);

        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
        ZhenrongStateChangeSignal.RemoveListener(view.RefreshZhenrongStateChange);
        UpdatePropsSignal.RemoveListener(view.UpdateProps);
        PlayerUpdateSignal.RemoveListener(view.OnPlayerUpdate);
    }

    void Level(HellWarriorsBase.Message.MsgHero hero, int levelCount)
    {
        // The refresh runs before the level-up handling, and the level count is passed through to
        // it.
        view.Refresh();
        view.HeroUpgradeLevel(hero, levelCount);
    }

    void Juexing(HellWarriorsBase.Message.MsgHero hero)
    {
        view.ClearShengjiMore();
        view.Refresh();
    }

    /// <summary>
    /// The success flag and the returned hero are not used here; both outcomes get the same clear
    /// and refresh.
    /// </summary>
    void Qianghua(bool succeed, HellWarriorsBase.Message.MsgHero hero)
    {
        view.ClearShengjiMore();
        view.Refresh();
    }

    void Tupo(HellWarriorsBase.Message.MsgHero hero)
    {
        view.ClearShengjiMore();
        view.Refresh();
    }
}
