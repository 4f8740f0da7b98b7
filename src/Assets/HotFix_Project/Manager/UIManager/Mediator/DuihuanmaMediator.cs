/*
 * Forwards the view's changeHomeTabSignal to the injected ChangeHomeTabSignal while registered,
 * and unhooks it on removal.
 */
using FairyGUI;
using UnityEngine;

public class DuihuanmaMediator : BaseMediator<DuihuanmaView>
{
    [Inject]
    public ChangeHomeTabSignal ChangeHomeTabSignal { get; set; }

    public override void OnRegister()
    {
        view.changeHomeTabSignal.AddListener(ChangeHomeTabSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.changeHomeTabSignal.RemoveListener(ChangeHomeTabSignal.Dispatch);
    }
}
