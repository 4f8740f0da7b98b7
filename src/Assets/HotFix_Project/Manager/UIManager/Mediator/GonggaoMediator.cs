/*
 * Empty mediator for GonggaoView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class GonggaoMediator : BaseMediator<GonggaoView>
{
}
