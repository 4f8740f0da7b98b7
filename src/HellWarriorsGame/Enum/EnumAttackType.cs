namespace HellWarriors.Enum
{
    // DictSkill.attackType; FightObject ranks 3 > 2 > 1, 0 is a plain hit
    public enum EnumAttackType
    {
        hit,
        pushang,
        baoshang,
        zhenshang,
    }
}
