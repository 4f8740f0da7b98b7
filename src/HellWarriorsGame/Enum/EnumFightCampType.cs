namespace HellWarriors.Enum
{
    // Fight camp; first is the player
    public enum EnumFightCampType
    {
        first = 1,
        second,
    }
}
