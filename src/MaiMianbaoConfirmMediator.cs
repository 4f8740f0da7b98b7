/// <summary>
/// Mediator for this confirm view; it wires no listeners.
/// </summary>
public class MaiMianbaoConfirmMediator : BaseMediator<MaiMianbaoConfirmView>
{

}
