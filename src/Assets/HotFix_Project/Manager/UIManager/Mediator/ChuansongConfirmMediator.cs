/*
 * Empty mediator for ChuansongConfirmView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class ChuansongConfirmMediator : BaseMediator<ChuansongConfirmView>
{
}
