/// <summary>
/// Mediator for the message box; it adds no wiring.
/// </summary>
public class MessageBoxMediator : BaseMediator<MessageBoxView>
{

}
