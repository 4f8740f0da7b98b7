/*
 * Empty mediator for ConfirmBoxView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class ConfirmBoxMediator : BaseMediator<ConfirmBoxView>
{
}
