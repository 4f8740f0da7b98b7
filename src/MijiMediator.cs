/// <summary>
/// Mediator for this debug list; it wires no listeners.
/// </summary>
public class MijiMediator : BaseMediator<MijiView>
{

}
