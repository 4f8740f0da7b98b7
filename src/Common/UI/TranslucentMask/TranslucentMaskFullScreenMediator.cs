/// <summary>
/// Empty mediator for the full-screen translucent mask view, with no signal wiring.
/// </summary>
public class TranslucentMaskFullScreenMediator : BaseMediator<TranslucentMaskFullScreenView>
{
}
