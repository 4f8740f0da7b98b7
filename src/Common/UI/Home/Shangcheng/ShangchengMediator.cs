/*
 * Connects the shop view to application signals. Recharge updates refresh the list, arriving
 * recharge data fills it, and the view's tab requests go out through ChangeHomeTabSignal.
 */
using UnityEngine;
using Home;

public class ShangchengMediator : BaseMediator<ShangchengView>
{
    [Inject]
    public ChangeHomeTabSignal ChangeHomeTabSignal { get; set; }
    [Inject]
    public UpdateRechargeSignal UpdateRechargeSignal{get;set;}
    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal{get;set;}
    [Inject]
    public GetRechargeSignal GetRechargeSignal{get;set;}

    public override void OnRegister()
    {
        UpdateRechargeSignal.AddListener(view.Refresh);
        view.changeHomeTabSignal.AddListener(ChangeHomeTabSignal.Dispatch);
        GetRechargeSignal.AddListener(view.GetRecharge);
    }

    /// <summary>
    /// Removes exactly the three listeners added in OnRegister, so a removed view stops receiving
    /// recharge updates and tab requests.
    /// </summary>
    public override void OnRemove()
    {
        UpdateRechargeSignal.RemoveListener(view.Refresh);
        view.changeHomeTabSignal.RemoveListener(ChangeHomeTabSignal.Dispatch);
        GetRechargeSignal.RemoveListener(view.GetRecharge);
    }
}
