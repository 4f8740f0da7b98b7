/// <summary>
/// Payload-free signal; a dispatch tells listeners only that it was sent.
/// </summary>
public class ChangeLanguageSignal : Signal {}
