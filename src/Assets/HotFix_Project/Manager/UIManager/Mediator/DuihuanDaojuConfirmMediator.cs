/*
 * Empty mediator for DuihuanDaojuConfirmView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class DuihuanDaojuConfirmMediator : BaseMediator<DuihuanDaojuConfirmView>
{
}
