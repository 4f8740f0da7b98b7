// FairyGUI package names, for GetIconUrl.
public static class UiPackageName
{
    /// <summary>
    /// Package lookups match this text exactly, case included.
    /// </summary>
    public const string Home = "Home";
}
