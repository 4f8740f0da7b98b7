/*
 * Registers the translucent mask, which other windows name as their mask, as a static window
 * without a mask of its own.
 */
using Spine.Unity;
using HellWarriors.Enum;
public class TranslucentMaskView : BaseUiView
{
    public override void OnCreate()
    {
        ui.RegisiterWindow<StaticWindow>(this, false, null);
    }
}
