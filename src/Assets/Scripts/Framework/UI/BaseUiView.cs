using FairyGUI;
using strange.extensions.mediation.impl;
using UnityEngine;

// A window's view: the manager calls OnCreate when its package is added, OnShow/OnShown on show, OnHide on close.
public class BaseUiView : View
{
    public object[] args;

    protected FGUIManager ui { get { return FGUIManager.Instance; } }
    protected DataManager dm { get { return DataManager.Instance; } }
    protected DbManager db { get { return DbManager.Instance; } }

    public virtual void OnCreate() { }
    public virtual void OnShow() { }
    public virtual void OnShown() { }
    public virtual void OnHide() { }

    // Stretch o over the whole screen width/height, from GRoot's origin.
    protected void FitFullScreenWidth(GObject o)
    {
        o.x = o.parent.GlobalToLocal(Vector2.zero).x;
        o.width = GRoot.inst.width;
    }

    protected void FitFullScreenHeight(GObject o)
    {
        o.y = o.parent.GlobalToLocal(Vector2.zero).y;
        o.height = GRoot.inst.height;
    }

    // o's position in its window's content pane.
    protected Vector2 GetXY(GObject o)
    {
        GComponent pane = o.parent;
        while (pane.parent != null && !(pane.parent is Window) && !(pane.parent is GRoot))
        {
            pane = pane.parent;
        }
        return pane.GlobalToLocal(o.LocalToGlobal(Vector2.zero));
    }
}
