/*
 * Five fly kinds numbered 1 to 5; 0 matches no member.
 */
namespace HellWarriors.Enum
{
    // DictProp.flyType
    public enum EnumIconFlyType
    {
        jinbi = 1,
        zuanshi,
        mianbao,
        prop,
        yaoshi,
    }
}
