/*
 * Registers this view as a StaticWindow when created, keeping no reference.
 */
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

public class BlackMaskView : BaseUiView
{
    public override void OnCreate()
    {
        ui.RegisiterWindow<StaticWindow>(this, false, null);
    }
}
