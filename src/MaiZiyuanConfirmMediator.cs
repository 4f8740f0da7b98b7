/// <summary>
/// Mediator for this confirm view; it registers no listeners.
/// </summary>
public class MaiZiyuanConfirmMediator : BaseMediator<MaiZiyuanConfirmView>
{

}
