/*
 * Floating fight HUD with three roots for numbers, life bars and follow icons, each stretched to
 * the full screen on creation. Each Add method takes a pooled FairyGUI component and parents it
 * under its root. Numbers and text go to FGUIHUD.Emit, whose completion callback detaches and
 * pools them; life bars and boss icons are wrapped in LifeBar or FollowIcon objects handed to the
 * caller's callback, which then moves, shows and removes them. Release and OnDestroy clear the
 * roots.
 */
using System;
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using HellWarriors.Enum;
using HellWarriorsBase.Table;

public class FightHudView : BaseUiView
{
    public Home.UI_FightHud m_main;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<StaticWindow>(this, false, null) as Home.UI_FightHud;
        var hud = FGUIHUD.Instance;
        // Each root is fitted to the screen in both width and height.
        FitFullScreenWidth(m_main.m_numberRoot);
        FitFullScreenHeight(m_main.m_numberRoot);
        FitFullScreenWidth(m_main.m_lifeBarRoot);
        FitFullScreenHeight(m_main.m_lifeBarRoot);
        FitFullScreenWidth(m_main.m_followRoot);
        FitFullScreenHeight(m_main.m_followRoot);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // m_main is null if OnCreate never ran; children here are detached, not returned to
        // FGUIPoolManager.
        if (m_main != null)
        {
            m_main.m_numberRoot.RemoveChildren();
            m_main.m_lifeBarRoot.RemoveChildren();
            m_main.m_followRoot.RemoveChildren();
        }
    }

	/// <summary>
	/// Picks a pooled label by sign and camp, formats its text and emits it at target; buffType
	/// selects the DictSkillBuffType row whose hudNumberType sets both the suffix and the FGUIHUD
	/// animation item.
	/// </summary>
	public void AddHudNumber(Transform target, int value, int buffType, int campType)
	{
		GComponent gc;

        var buffTypeDict = db.Get<DictSkillBuffType>(buffType);

		// Zero and negative values use red for the first camp and white for any other, showing the
		// absolute value; e.g. -120 with red_number_b shows 120b.
		if (value <= 0)
		{
			if (campType == (int)EnumFightCampType.first)
			{
				gc = FGUIPoolManager.Instance.CreateComponentFromPool<GLabel>("Home", "Hud_RedNumber", false);
			}
			else
			{
                gc = FGUIPoolManager.Instance.CreateComponentFromPool<GLabel>("Home", "Hud_WhiteNumber", false);
            }
            if (buffTypeDict.hudNumberType == (int)EnumHudNumberType.red_number_b)
            {
                gc.text = Mathf.Abs(value) + "b";
            }
            else if (buffTypeDict.hudNumberType == (int)EnumHudNumberType.red_number_z)
            {
                gc.text = Mathf.Abs(value) + "z";
            }
            else
            {
                gc.text = Mathf.Abs(value) + "";
            }
		}
		else
		{
			// Positive values use the green label with a plus sign; e.g. 35 shows +35.
			gc = FGUIPoolManager.Instance.CreateComponentFromPool<GLabel>("Home", "Hud_GreenNumber", false);
			gc.text = "+" + value;
		}
        var hud = FGUIHUD.Instance;
        // hudNumberType is used directly as an index into hud.items, so each value in the table
        // needs a matching item.
        var hudItem = hud.items[buffTypeDict.hudNumberType];
		m_main.m_numberRoot.AddChild(gc);
		// When the animation finishes, the label is detached and pooled for reuse.
		hud.Emit(target, gc, hudItem, ()=>{
            m_main.m_numberRoot.RemoveChild(gc);
            FGUIPoolManager.Instance.RemoveComponentToPool(gc);
		});
	}

    /// <summary>
    /// Same flow as AddHudNumber, using the normal_text HUD item and tinting the title with the
    /// given color.
    /// </summary>
    public void AddHudText(Transform target, string text, Color color)
    {
        Debug.Log("AddHudText text = " + text + ", color = " + color);
        var gc = FGUIPoolManager.Instance.CreateComponentFromPool<Home.UI_Hud_Text>("Home", "Hud_Text", false);
        gc.text = text;
        gc.m_title.color = color;
        var hud = FGUIHUD.Instance;
        var hudItem = hud.items[(int)EnumHudNumberType.normal_text];
        m_main.m_numberRoot.AddChild(gc);
        hud.Emit(target, gc, hudItem, ()=>{
            m_main.m_numberRoot.RemoveChild(gc);
            FGUIPoolManager.Instance.RemoveComponentToPool(gc);
        });
    }

    /// <summary>
    /// Handle for one pooled life bar, whose value is a 0 to 100 percentage.
    /// </summary>
    public class LifeBar : ILifeBar
    {
        GProgressBar uiLifeBar;
        FightHudView hudView;

        public LifeBar(GProgressBar uiLifeBar, FightHudView hudView)
        {
            this.uiLifeBar = uiLifeBar;
            this.hudView = hudView;
        }

        public void UpdateValue(int cur, int max)
        {
            // Integer math: cur 37 and max 120 give 3700 / 120 = 30; max must not be zero and cur
            // * 100 must fit in an int.
            uiLifeBar.value = cur * 100 / max;
        }

        /// <summary>
        /// Detaches the bar from the life bar root and pools it; does nothing without a bar or a
        /// view.
        /// </summary>
        public void Remove()
        {
            if (uiLifeBar == null)
            {
                return;
            }
            if (hudView == null)
            {
                return;
            }
            hudView.m_main.m_lifeBarRoot.RemoveChild(uiLifeBar);
            FGUIPoolManager.Instance.RemoveComponentToPool(uiLifeBar);
        }

        public void SetValue(int cur, int max)
        {
            if (uiLifeBar != null)
            {
                uiLifeBar.value = cur * 100 / max;
            }
        }

        public void SetVisible(bool isShow)
        {
            if (uiLifeBar != null)
            {
                uiLifeBar.visible = isShow;
            }
        }

        public void SetPosition(Vector3 pos)
        {
            // Converts the world position to UI coordinates before placing the bar.
            var uiPos = UiUtil.WorldToUiPoint(pos);
            if (uiLifeBar != null)
            {
                uiLifeBar.SetXY(uiPos.x, uiPos.y);
            }
        }
    }

    public interface IFollowIcon
    {
        void Remove();
        void SetPosition(Vector3 pos);
        void SetVisible (bool isShow);
    }

    public interface ILifeBar
    {
        void SetValue(int cur, int max);
        void UpdateValue(int cur, int max);
        void SetVisible (bool isShow);
        void Remove();
        void SetPosition(Vector3 pos);
    }

    /// <summary>
    /// Pools every child of the number root, then detaches them; the life bar and follow roots are
    /// not touched.
    /// </summary>
    public void Release()
    {
        var children = m_main.m_numberRoot.GetChildren();
        if (children != null && children.Length > 0)
        {
            for (int i = 0; i < children.Length; i++)
            {
                FGUIPoolManager.Instance.RemoveComponentToPool(children[i].asCom);
            }
        }
        m_main.m_numberRoot.RemoveChildren();
    }

    /// <summary>
    /// The first camp gets the green bar and the second the red one; the bar is pivoted at its
    /// center and scaled to 0.3 both as a GObject and on its underlying transform.
    /// </summary>
    public void AddHudLifeBar(Action<ILifeBar> callback, int fightCampType)
    {
        string str = string.Empty;
        switch ((EnumFightCampType)fightCampType)
        {
            case EnumFightCampType.first:
                str = "Hud_LifeBar_Green";
                break;
            case EnumFightCampType.second:
                str = "Hud_LifeBar_Red";
                break;
        }
        var gc = FGUIPoolManager.Instance.CreateComponentFromPool<GProgressBar>("Home", str, false);
        m_main.m_lifeBarRoot.AddChild(gc);
        gc.SetPivot(0.5f, 0.5f, true);
        gc.SetScale(0.3f, 0.3f);
        gc.displayObject.gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        if (callback != null)
        {
            callback(new LifeBar(gc, this));
        }
    }

    /// <summary>
    /// Adds a pooled Hud_Boss component under the follow root and hands a FollowIcon wrapper to the
    /// callback.
    /// </summary>
    public void AddFollowIcon(Action<IFollowIcon> callback)
    {
        var gc = FGUIPoolManager.Instance.CreateComponentFromPool<GComponent>("Home", "Hud_Boss", false);
        m_main.m_followRoot.AddChild(gc);
        if (callback != null)
        {
            callback(new FollowIcon(gc, this));
        }
    }

    /// <summary>
    /// Handle for one follow icon; Remove detaches it and returns it to the pool.
    /// </summary>
    public class FollowIcon : IFollowIcon
    {
        GComponent bossIcon;
        FightHudView hudView;

        public FollowIcon(GComponent bossIcon, FightHudView hudView)
        {
            this.bossIcon = bossIcon;
            this.hudView = hudView;
        }

        public void Remove()
        {
            hudView.m_main.m_followRoot.RemoveChild(bossIcon);
            FGUIPoolManager.Instance.RemoveComponentToPool(bossIcon);
        }

        public void SetPosition(Vector3 pos)
        {
            var uiPos = UiUtil.WorldToUiPoint(pos);
            if (bossIcon != null)
            {
                bossIcon.SetXY(uiPos.x, uiPos.y);
            }
        }

        public void SetVisible(bool isShow)
        {
            if (bossIcon != null)
            {
                bossIcon.visible = isShow;
            }
        }
    }
}
