/*
 * Keeps one shared piece of game-wide state: whether a fight is currently going on.
 */
using System;

using Sanguo.Main.Logic;
using Sanguo.Main.HookLogic;

using Object = UnityEngine.Object;

public class GameGlobal 
{
    /// <summary>
    /// 是否正在战斗中.
    /// </summary>
    public bool isFighting { get; set; }



}
