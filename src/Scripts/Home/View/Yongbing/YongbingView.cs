/*
 * Hub window for hero functions: OnCreate binds each entry of m_list by its position to the window
 * it opens, matching indices against YongbingFunctionType, and keeps the formation and upgrade
 * entries so their badges can be updated. Each show, and each prop update touching item or zuanshi
 * ids, recomputes those two badges from the player message, but only while the window is
 * displayed. The close button sends the home-tab signal with the shouye tab.
 */
using System.Collections.Generic;
using Home;
using strange.extensions.mediation.impl;
using UnityEngine;
using HellWarriors.Enum;
using HellWarriorsBase.Message;

/// <summary>
/// 侠客
/// </summary>
public class YongbingView : BaseUiView
{
    private UI_Yongbing m_main;

	//阵容
    private UI_Btn_YongbingItem zhenrongItem;
	//养成
    private UI_Btn_YongbingItem yongbingshengjiItem;

	/// <summary>
	/// Carries the home tab index to switch to; dispatched with shouye when the frame's close
	/// button is clicked.
	/// </summary>
	public Signal<int> changeHomeTabSignal = new Signal<int>();

	public override void OnCreate()
	{
		m_main = (UI_Yongbing)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        OnCreateYongbing();
	}

	public override void OnShow()
	{
		base.OnShow();
        RefreshZhenrongStateChange();
	}

	public override void OnShown()
	{
		base.OnShown();
	}

    private void OnCreateYongbing()
    {
        m_main.m_frame.m_closeButton.onClick.Add(delegate
        {
            changeHomeTabSignal.Dispatch(EnumHomeTab.shouye.ToInt());
        });
        // List position decides the role, so reordering entries in the UI package changes which
        // button opens which window; positions not in the enum get no handler.
        for (int i = 0; i < m_main.m_list.numItems; i++)
        {
            UI_Btn_YongbingItem item = (UI_Btn_YongbingItem)m_main.m_list.GetChildAt(i);
            item.SetPivot(0.5f, 0.5f);
            switch (i)
            {
                case (int)YongbingFunctionType.zhenrong:
                    zhenrongItem = item;
                    item.onClick.Add(OnClickZhenrong);
                    break;
                case (int)YongbingFunctionType.shengji:
                    yongbingshengjiItem = item;
                    item.onClick.Add(OnClickYongbingShengji);
                    break;
                case (int)YongbingFunctionType.huosheng:
                    item.onClick.Add(OnClickYongbingList);
                    break;
                case (int)YongbingFunctionType.zhuanhuan:
                    item.onClick.Add(OnClickZhuanhuan);
                    break;
                case (int)YongbingFunctionType.ronghe:
                    item.onClick.Add(OnClickRonghe);
                    break;
                case (int)YongbingFunctionType.jiegu:
                    item.onClick.Add(OnClickJiegu);
                    break;
                case (int)YongbingFunctionType.tujian:
                    item.onClick.Add(OnClickTujian);
                    break;
                default:
                    break;
            }
        }
    }

	private void OnClickZhenrong()
	{
        ui.ShowWindow("Zhenrong");
	}

	private void OnClickYongbingShengji()
	{
        ui.ShowWindow("YongbingShengji", 0);
	}

	private void OnClickZhuanhuan()
	{
        ui.ShowWindow("Zhuanhuan");
	}

	private void OnClickRonghe()
	{
        ui.ShowWindow("Ronghe");
	}

	private void OnClickYongbingList()
	{
        ui.ShowWindow("YongbingLiebiao");
	}

	private void OnClickJiegu()
	{
        ui.ShowWindow("Jiegu");
	}

	private void OnClickTujian()
	{
	}

    public void RefreshZhenrongStateChange()
    {
        if (!ui.IsInShow("Yongbing")) return;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        // Formation counts as ready when the current group is full or when every owned hero is
        // already in it, so a player with fewer heroes than slots is not flagged.
        bool flag_zhenrong = PlayerUtil.IsCurHeroGroupFull(player) || PlayerUtil.IsAllHeroInCurHeroGroup(player);
        zhenrongItem.m_ctrl_change.selectedIndex = flag_zhenrong ? (int)YongbingZhenrongStateType.chuzhan : (int)YongbingZhenrongStateType.buzu;
        bool flag_yongbing = (
            PlayerUtil.IsGroupHeroShengjiRedDot(player)
            || PlayerUtil.IsGroupHeroJuexingRedDot(player)
            || PlayerUtil.IsGroupHeroQianghuaRedDot(player)
            || PlayerUtil.IsGroupHeroJinhuaRedDot(player)
        );
        // Any of the four upgrade checks being true selects buzu, the opposite pairing from the
        // formation entry above.
        yongbingshengjiItem.m_ctrl_change.selectedIndex = flag_yongbing ? (int)YongbingZhenrongStateType.buzu : (int)YongbingZhenrongStateType.chuzhan;
    }
    public void UpdateProps(List<int> propUpdateIds)
    {
        // Ignores updates while hidden; OnShow recomputes the badges on the next show.
        if (!ui.IsInShow("Yongbing")) return;
        // Recomputes only for item or zuanshi ids; other ids leave the badges as they are.
        if (propUpdateIds.Contains(EnumProp.item) || propUpdateIds.Contains(EnumProp.zuanshi))
        {
            RefreshZhenrongStateChange();
        }
    }
}
