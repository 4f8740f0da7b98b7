/// <summary>
/// Mediator for this message box; it registers no listeners.
/// </summary>
public class MessageBoxYaoshibuzuMediator : BaseMediator<MessageBoxYaoshibuzuView>
{

}
