/// <summary>
/// Mediator for this confirm view; it registers no extra listeners.
/// </summary>
public class MaiBaoxiangConfirmMediator : BaseMediator<MaiBaoxiangConfirmView>
{

}
