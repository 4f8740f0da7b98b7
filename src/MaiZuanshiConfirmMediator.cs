/// <summary>
/// Mediator for this confirm view; it adds no listeners.
/// </summary>
public class MaiZuanshiConfirmMediator : BaseMediator<MaiZuanshiConfirmView>
{

}
