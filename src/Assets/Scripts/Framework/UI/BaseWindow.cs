using System;
using FairyGUI;

// A view's window. Every hide, also by the frame's close button, goes through the manager.
public class BaseWindow : Window
{
    public BaseUiView view;
    public bool isStack;
    public string maskName;

    protected override void OnShown()
    {
        view.OnShown();
    }

    protected override void DoHideAnimation()
    {
        FGUIManager.Instance.OnClose(this);
        base.DoHideAnimation();
    }

    protected override void OnHide()
    {
        FGUIManager.Instance.OnClose(this);
    }
}

public class StaticWindow : BaseWindow
{
}

// Shown with its mask window (maskName) right beneath it.
public class MaskWindow : BaseWindow
{
}

// A mask window that pops in and out with a scale tween.
public class MaskZoomWindow : MaskWindow
{
    protected override void DoShowAnimation()
    {
        SetPivot(0.5f, 0.5f);
        Zoom(0.1f, 1f, OnShown);
    }

    protected override void DoHideAnimation()
    {
        FGUIManager.Instance.OnClose(this);
        Zoom(1f, 0.1f, () =>
        {
            if (!FGUIManager.Instance.IsInShow(name))
            {
                HideImmediately();
            }
            SetScale(1f, 1f);
        });
    }

    TimerCallback zoom;

    void Zoom(float from, float to, Action done)
    {
        const int steps = 8;
        int step = 0;
        Timers.inst.Remove(zoom);
        SetScale(from, from);
        Timers.inst.Add(0.025f, steps, zoom = o =>
        {
            step++;
            float s = from + (to - from) * step / steps;
            SetScale(s, s);
            if (step == steps)
            {
                done();
            }
        });
    }
}

// Covers the screen while a fight scene loads.
public class TransparentWindow : BaseWindow
{
}
