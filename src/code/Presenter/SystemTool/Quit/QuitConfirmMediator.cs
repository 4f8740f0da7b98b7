/*
 * Mediator for the quit confirm view, with no signals or listeners of its own.
 */
using strange.extensions.mediation.impl;

public class QuitConfirmMediator : BaseMediator<QuitConfirmView>
{
    public QuitConfirmMediator()
    {
    }
}
