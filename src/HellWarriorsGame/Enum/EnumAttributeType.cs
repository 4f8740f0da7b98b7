namespace HellWarriors.Enum
{
    // Hero attributeDict keys (HeroUtil also reads 2 and 6 as the multipliers)
    public enum EnumAttributeType
    {
        GONGJI_VALUE = 1,
        GONGJI_MULTI_VALUE = 2,
        SHENGMING_VALUE = 5,
        SHENGMING_MULTI_VALUE = 6,
    }
}
