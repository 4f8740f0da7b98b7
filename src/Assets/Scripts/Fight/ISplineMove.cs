// A move along a spline, advanced each frame by FightSplineMove
public interface ISplineMove
{
    /// <summary>
    /// Called once per frame while the move is active.
    /// </summary>
    void Update();
}
