/*
 * Sets up a Spine character for UI display. Init applies the given skin, rebuilds the skeleton,
 * loops the starting animation and sets FlipX to true.
 */
using UnityEngine;
using Spine.Unity;
using HellWarriors.Enum;
public class UiRoleItem : BaseMono
{
    public string[] animatorName = new [] { "wait" , "move" , "attack" };
    public SkeletonAnimation skAnim;
    public MeshRenderer render;
    public RoleAnimation initAnimation;
    bool rightFlipXValue = true;
    bool leftFlipXValue = false;
    public void Init(string skinName)
    {
        skAnim.initialSkinName = skinName;
        skAnim.Initialize(true);
        // The enum value is used as an index into animatorName, so it must be 0, 1 or 2, which
        // pick wait, move or attack.
        skAnim.state.SetAnimation(0, animatorName[(int)initAnimation], true);
        skAnim.Skeleton.FlipX = rightFlipXValue;
    }
}
