/// <summary>
/// Forwards the view's close signal to the injected CloseAboveHomeSignal and unhooks that same
/// handler on removal.
/// </summary>
public class PaihangShuomingMediator : BaseMediator<PaihangShuomingView>
{
    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

    public override void OnRegister()
    {
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }
}
