/// <summary>
/// Registers the full-screen translucent mask as a static window with no mask name of its own.
/// </summary>
public class TranslucentMaskFullScreenView : BaseUiView
{
    public override void OnCreate()
    {
        ui.RegisiterWindow<StaticWindow>(this, false, null);
    }
}
