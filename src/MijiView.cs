/*
 * A debug panel that rebuilds its button list every time it is shown. Each button sends a
 * RequestCheats with a CheatsFilter value, and for the prop filter also a list of MsgProp entries
 * pairing a prop id with an amount. One button grants 500 of every prop whose id is at least
 * EnumProp.rmb, read from the DictProp table; others open a chapter, delete data, or open a store
 * page and quit.
 */
using DG.Tweening;
using FairyGUI;
using Home;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HoundThemeData;
using System.Collections.Generic;
using UnityEngine;


public class MijiView : BaseUiView
{
    private UI_Miji m_main;

    public override void OnCreate()
    {
        m_main = (UI_Miji)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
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

    /// <summary>
    /// Clicks are cleared before pooling so reused items do not keep handlers from the previous
    /// show and fire twice once new ones are added.
    /// </summary>
    private void Init()
    {
        for (int i = 0; i < m_main.m_cheatsList.numChildren; i++)
            m_main.m_cheatsList.GetChildAt(i).onClick.Clear();
        m_main.m_cheatsList.RemoveChildrenToPool();
        var list = m_main.m_cheatsList;
        // Each pooled item is cast to UI_Btn_Yellow, so the list's default item must be that
        // component or the cast throws.
        var item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "金币+" + 500 + "K";
        item.onClick.Add(() =>
        {
            // The amount is 500 * 1000 = 500000, matching the K suffix in the title.
            List<MsgProp> propList = new List<MsgProp>()
            {
                new MsgProp{dictId = (int)EnumProp.gold, number = 500 * 1000},
            };
            RequestCheats request = new RequestCheats();
            request.Request((int)CheatsFilter.prop, propList);
        });
        item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "钻石+" + 500;
        item.onClick.Add(() =>
        {
            List<MsgProp> propList = new List<MsgProp>()
            {
                new MsgProp{dictId = (int)EnumProp.zuanshi, number = 500},
            };
            RequestCheats request = new RequestCheats();
            request.Request((int)CheatsFilter.prop, propList);
        });
        item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "面包+" + 500;
        item.onClick.Add(() =>
        {
            List<MsgProp> propList = new List<MsgProp>()
            {
                new MsgProp{dictId = (int)EnumProp.mianbao, number = 500},
            };
            RequestCheats request = new RequestCheats();
            request.Request((int)CheatsFilter.prop, propList);
        });
        item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "各道具+" + 500;
        item.onClick.Add(() =>
        {
            List<MsgProp> propList = new List<MsgProp>();

            // The query is built per click from the enum's int value; every DictProp row at or
            // above it gets 500, and an empty result still sends an empty list.
            string sql = string.Format("select * from DictProp where id >= {0}", (int)EnumProp.rmb);
            List<DictProp> dictPropList = db.GetList<DictProp>(sql);
            for(int i = 0; i < dictPropList.Count; i++)
            {
                propList.Add(new MsgProp { dictId = dictPropList[i].id, number = 500 });
            }
            RequestCheats request = new RequestCheats();
            request.Request((int)CheatsFilter.prop, propList);
        });
        item = (UI_Btn_Yellow)list.AddItemFromPool();
        // This button grants 500 gold, unlike the first one's 500000.
        item.title = "金币+" + 500;
        item.onClick.Add(() =>
        {
            List<MsgProp> propList = new List<MsgProp>()
            {
                new MsgProp{dictId = (int)EnumProp.gold, number = 500},
            };
            RequestCheats request = new RequestCheats();
            request.Request((int)CheatsFilter.prop, propList);
        });
        item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "开启章节";
        item.onClick.Add(() =>
        {
            // Filters without props use the single-argument Request overload.
            RequestCheats request = new RequestCheats();
            request.Request((int)CheatsFilter.newChapter);
        });
        item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "删档";
        item.onClick.Add(() =>
        {
            RequestCheats request = new RequestCheats();
            request.Request((int)CheatsFilter.deleteData);
        });
        item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "原力碎片+" + 500;
        item.onClick.Add(() =>
        {
            List<MsgProp> propList = new List<MsgProp>()
            {
                new MsgProp{dictId = (int)EnumProp.yuanlichipian, number = 500},
            };
            RequestCheats request = new RequestCheats();
            request.Request((int)CheatsFilter.prop, propList);
        });
        item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "勋章+" + 500;
        item.onClick.Add(() =>
        {
            List<MsgProp> propList = new List<MsgProp>()
            {
                new MsgProp{dictId = (int)EnumProp.xunzhang, number = 500},
            };
            RequestCheats request = new RequestCheats();
            request.Request((int)CheatsFilter.prop, propList);
        });

        item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "更新测试";
        item.onClick.Add(() =>
        {
            // Opens a store page through Application.OpenURL and then quits the application.
            string appleStoreAddress = string.Empty;
            appleStoreAddress = "https://itunes.apple.com/app/idYOUR_APP_ID";
            Application.OpenURL(appleStoreAddress);
            ApplicationUtil.Quit();
        });

        item = (UI_Btn_Yellow)list.AddItemFromPool();
        item.title = "测试统计";
        item.onClick.Add(() =>
        {
        });
    }
}
