namespace HellWarriors.Enum
{
    // MsgOpenLevelTile.levelResult; 0 the level goes on
    public enum EnumLevelResult
    {
        success = 1,
        fail,
        has_monster,
    }
}
