namespace HellWarriors.Enum
{
    // Fenglinhuoshan attribute ids (DictFightAttributeType ids); hero attributeDict keys, after EnumAttributeType
    public enum EnumFightAttributeType
    {
        feng = 7,
        lin = 8,
        huo = 9,
        shan = 10,
        WUGONG = feng,
        BINGFA = lin,
        QISHU = huo,
        ZHENSHOU = shan,
    }
}
