/// <summary>
/// Mediator for this confirm view; it adds no listeners itself.
/// </summary>
public class MaiJinbiConfirmMediator : BaseMediator<MaiJinbiConfirmView>
{

}
