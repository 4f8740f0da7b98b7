/// <summary>
/// Forwards the update view's connectServerSignal to the injected ConnectServerSignal while the
/// view is registered.
/// </summary>
public class UpdateMediator : BaseMediator<UpdateView>
{ 
    [Inject]
    public ConnectServerSignal ConnectServerSignal { get; set; }
    public override void OnRegister()
    {
        view.connectServerSignal.AddListener(ConnectServerSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.connectServerSignal.RemoveListener(ConnectServerSignal.Dispatch);
    }
}
