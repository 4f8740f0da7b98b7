/*
 * Empty mediator for DuihuanYongbingConfirmView, adding nothing to its base class.
 */
using FairyGUI;
using UnityEngine;

public class DuihuanYongbingConfirmMediator : BaseMediator<DuihuanYongbingConfirmView>
{
}
