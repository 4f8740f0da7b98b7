/*
 * A Strange IoC mediator base with its typed view injected and a shortcut to the window manager.
 */
using strange.extensions.mediation.impl;

public class BaseMediator<T> : Mediator where T : BaseUiView
{
    [Inject]
    public T view { get; set; }

    protected FGUIManager ui { get { return FGUIManager.Instance; } }
}
