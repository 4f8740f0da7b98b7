/// <summary>
/// Empty mediator for the waiting view; it adds no signal wiring.
/// </summary>
public class WaitingMediator : BaseMediator<WaitingView>
{
}
