namespace HellWarriors.Enum
{
    // updateMode of the server's Msg*Update
    public enum EnumDataUpdateMode
    {
        add = 1,
        update,
        remove,
    }
}
