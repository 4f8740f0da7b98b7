/*
 * Fills hero and monster icon components from table rows, places prefabs from a pool into FairyGUI
 * graphs, converts points between world and UI space, and builds the rich-text notice for gained
 * props. Table lookups go through DbManager.Instance, icon URLs are resolved in the "Home" package
 * through FGUIManager, and no state is kept between calls.
 */
using FairyGUI;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using System.Collections.Generic;
using UnityEngine;
using HellWarriors.Enum;

/// <summary>
/// UI相关的工具，方便获取图标等信息
/// </summary>
public class UiUtil
{
    /// <summary>
    /// A null hero clears the level text and both images but still applies showType. Only the text
    /// that matches showType is written, so the other texts keep whatever they held before.
    /// </summary>
    public static void SetHeroIcon(Home.UI_Label_Yongbing icon, MsgHero hero, EnumYongbingShowType showType)
    {
        icon.m_ctrl_change.selectedIndex = 0;

        if (hero == null)
        {
            icon.m_ctrl_showType.selectedIndex = (int)showType;
            icon.m_text_level.text = string.Empty;
            icon.m_icon_frame.url = string.Empty;
            icon.m_icon_hero.url = string.Empty;

            return;
        }

        DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);
        SetHeroIcon(icon, dictHero);
        // This is set after the table overload, which resets m_ctrl_showType to 0; in the other
        // order showType would be lost.
        icon.m_ctrl_showType.selectedIndex = (int)showType;

        switch ((EnumYongbingShowType)showType)
        {
            case EnumYongbingShowType.none:
                break;
            case EnumYongbingShowType.level:
                icon.m_text_level.text = "LV." + hero.level;
                break;
            case EnumYongbingShowType.fight:
                icon.m_text_fight.text = MathUtil.Simplify1000ToStr(hero.fight);
                break;
            case EnumYongbingShowType.tianfu:
                int tianfuMax = HeroUtil.GetHeroTianfuMax(hero);
                int tianfuSum = HeroUtil.GetHeroTianfuSum(hero);
                // Shows the talent sum followed by the maximum in brackets, e.g. a sum of 12 and a
                // max of 20 give "12(20)".
                icon.m_text_tianfudian.text = string.Format("{0}({1})", tianfuSum, tianfuMax);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The frame image comes from the DictHeroQuality row for the hero's quality and the portrait
    /// from its icon field; the monster overload below does the same with a DictMonster row.
    /// </summary>
    public static void SetHeroIcon(Home.UI_Label_Yongbing icon, DictHero dictHero)
    {
        icon.m_ctrl_showType.selectedIndex = 0;

        DictHeroQuality dictHeroQuality = DbManager.Instance.Get<DictHeroQuality>(dictHero.quality);
        icon.m_icon_frame.url = FGUIManager.Instance.GetIconUrl("Home", dictHeroQuality.kuangResName);
        icon.m_icon_hero.url = FGUIManager.Instance.GetIconUrl("Home", dictHero.icon);
    }

    public static void SetHeroIcon(Home.UI_Label_Yongbing icon, DictMonster dictMonster)
    {
        icon.m_ctrl_showType.selectedIndex = 0;

        DictHeroQuality dictHeroQuality = DbManager.Instance.Get<DictHeroQuality>(dictMonster.quality);
        icon.m_icon_frame.url = FGUIManager.Instance.GetIconUrl("Home", dictHeroQuality.kuangResName);
        icon.m_icon_hero.url = FGUIManager.Instance.GetIconUrl("Home", dictMonster.icon);
    }

    /// <summary>
    /// Returns null when the named pool has no prefab under transName. Otherwise it instantiates a
    /// new copy of the prefab that PoolUtil returns, hosts it in root through a GoWrapper and
    /// resets its local position, rotation and scale.
    /// </summary>
    public static Transform LoadGameobjectFromPool(string poolName, string transName, GGraph root)
    {
        if (!PathologicalGames.PoolManager.Pools[poolName].prefabs.ContainsKey(transName))
        {
            return null;
        }

        var prefab =
            PoolUtil.GetPoolTransform(poolName, transName).gameObject;
        var go = UnityEngine.Object.Instantiate(prefab);
        root.SetNativeObject(new GoWrapper(go));
        var goTrans = go.transform;
        goTrans.localPosition = Vector3.zero;
        goTrans.localRotation = Quaternion.identity;
        goTrans.localScale = Vector3.one;

        return goTrans;
    }

    public static Transform LoadGameobjectFromPool(string poolName, string transName, GGraph root, Vector3 pos)
    {
        if (!PathologicalGames.PoolManager.Pools[poolName].prefabs.ContainsKey(transName))
        {
            return null;
        }

        var prefab =
            PoolUtil.GetPoolTransform(poolName, transName).gameObject;
        var go = UnityEngine.Object.Instantiate(prefab);
        root.SetNativeObject(new GoWrapper(go));
        var goTrans = go.transform;
        // Unlike the overload above, pos is applied as a world position, not a local one.
        goTrans.position = pos;
        goTrans.localRotation = Quaternion.identity;
        goTrans.localScale = Vector3.one;
        return goTrans;
    }

    public static Vector2 WorldToUiPoint(Vector3 pos)
    {
        var worldToS = Camera.main.WorldToScreenPoint(pos);
        // Unity counts screen y from the bottom and the UI's global space counts it from the top,
        // so y is flipped against Screen.height; e.g. at a height of 1080, a screen y of 1000
        // becomes 80.
        worldToS.y = Screen.height - worldToS.y;
        var uiPoint = GRoot.inst.GlobalToLocal(worldToS);
        return uiPoint;
    }

    public static Vector3 UiToWorldPoint(Vector2 pos)
    {
        var screenToLocal = GRoot.inst.LocalToGlobal(pos);
        screenToLocal.y = Screen.height - screenToLocal.y;
        // The Vector2 widens to a Vector3 with z = 0, so the camera is asked for a point at zero
        // distance from itself.
        var ret = Camera.main.ScreenToWorldPoint(screenToLocal);
        return ret;
    }

    /// <summary>
    /// Lists every update with a positive changedCount as a red "name x count" entry, joined by "、"
    /// and placed after the white localized successfullyGet text. If no update qualifies, list
    /// stays null and string.Format prints it as empty.
    /// </summary>
    public static string GetNameList(DbManager db, List<MsgPropUpdate> propUpdateList)
    {
        string list = null;
        for (int i = 0; i < propUpdateList.Count; i++)
        {
            if (propUpdateList[i].changedCount > 0)
            {
                if (!string.IsNullOrEmpty(list))
                {
                    list += "、";
                }
                DictProp dictProp = db.Get<DictProp>(propUpdateList[i].prop.dictId);
                list += string.Format("[color=#ff0000]{0}x{1}[/color]", dictProp.name, propUpdateList[i].changedCount);
            }
        }

        string str = string.Format("[color=#ffffff]{0}[/color]{1}", LanguageUtil.GetText(EnumLanguageTextId.successfullyGet), list);

        return str;
    }
}
