/// <summary>
/// Mediator for popup messages; it adds no wiring.
/// </summary>
public class PopupMessageMediator : BaseMediator<PopupMessageView>
{

}
