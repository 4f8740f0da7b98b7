/*
 * Two level kinds, numbered from 1; no member has value 0.
 */
namespace HellWarriors.Enum
{
    // DictMineLevel.levelType
    public enum EnumGameLevelType
    {
        putong = 1,
        wuxian = 2,
    }
}
