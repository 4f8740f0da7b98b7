/*
 * Empty mediator for BlackMaskView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class BlackMaskMediator : BaseMediator<BlackMaskView>
{
}
