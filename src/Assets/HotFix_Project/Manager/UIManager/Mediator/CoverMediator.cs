/*
 * Empty mediator for CoverView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class CoverMediator : BaseMediator<CoverView>
{
}
