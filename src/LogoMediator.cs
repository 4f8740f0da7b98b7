/// <summary>
/// Mediator for the logo view; it adds no signal wiring of its own.
/// </summary>
public class LogoMediator : BaseMediator<LogoView>
{

}
