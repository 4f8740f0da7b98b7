namespace HellWarriors.Enum
{
    // What a hero icon shows under it
    public enum EnumYongbingShowType
    {
        none,
        level,
        fight,
        tianfu,
    }
}
