/*
 * Four prop kinds numbered 1 to 4; 0 matches no member.
 */
namespace HellWarriors.Enum
{
    // DictProp.propProperty
    public enum EnumPropProperty
    {
        Normal = 1,
        King,
        beibaoProp,
        beibaoRes,
    }
}
