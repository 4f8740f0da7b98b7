namespace HellWarriors.Enum
{
    // Kind of the PopupMessage window (its args[0]): 1 plain text, 2 coloured text (+ colour, stroke colour)
    public enum EnumPopupMessageType
    {
        ONLY_TEXT = 1,
        common = 1,
        warn = 1,
        Error = 1,
        TOAST = 1,
        INFO = 1,
        OK = 1,
        text = 1,
        prop = 2,
        color = 2,
    }
}
