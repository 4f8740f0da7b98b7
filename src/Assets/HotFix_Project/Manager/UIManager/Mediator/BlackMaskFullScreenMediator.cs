/*
 * Empty mediator for BlackMaskFullScreenView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class BlackMaskFullScreenMediator : BaseMediator<BlackMaskFullScreenView>
{
}
