/// <summary>
/// Parameterless signal: dispatching it passes no data, so listeners only learn that it fired.
/// </summary>
public class CheckUnfinishedSignal : Signal {}
