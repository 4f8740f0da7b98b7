/// <summary>
/// Empty mediator for the translucent mask view; it wires no signals.
/// </summary>
public class TranslucentMaskMediator : BaseMediator<TranslucentMaskView>
{
    
}
