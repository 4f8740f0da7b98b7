namespace HellWarriors.Enum
{
    // DictSkillBuffType.hudNumberType, an index of FGUIHUD.items
    public enum EnumHudNumberType
    {
        normal_text,
        red_number_b,
        red_number_z,
    }
}
