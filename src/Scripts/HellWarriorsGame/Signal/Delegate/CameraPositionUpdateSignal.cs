/// <summary>
/// Carries no arguments, so a listener gets no position data from the dispatch itself.
/// </summary>
public class CameraPositionUpdateSignal : Signal{}
