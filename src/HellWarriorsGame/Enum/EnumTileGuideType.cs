/*
 * Tile guide ids; only jie, id 10, is named here.
 */
namespace HellWarriors.Enum
{
    // DictMineLevelTileGuide ids
    public enum EnumTileGuideType
    {
        jie = 10,
    }
}
