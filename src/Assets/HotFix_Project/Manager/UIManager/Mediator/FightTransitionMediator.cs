/*
 * Empty mediator for FightTransitionView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class FightTransitionMediator : BaseMediator<FightTransitionView>
{
}
