/*
 * Empty mediator for FpsView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class FpsMediator : BaseMediator<FpsView>
{
}
