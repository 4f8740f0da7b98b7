/*
 * Mediator for the recharge confirm view, with no signals or listeners of its own.
 */
using strange.extensions.mediation.impl;

public class RechargeConfirmMediator : BaseMediator<RechargeConfirmView>
{
    public RechargeConfirmMediator()
    {
    }
	
}
