/*
 * StrangeIoC signal carrying a Vector3 and a list of MsgAttributeUpdate.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using HellWarriorsBase.Message;
using System.Collections.Generic;

public class UpdateLevelGetAttributesSignal : Signal<Vector3, List<MsgAttributeUpdate>>
{
}
