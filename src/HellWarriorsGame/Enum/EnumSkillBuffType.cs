namespace HellWarriors.Enum
{
    // DictSkillBuffType ids (FightRoleItem reads 4 as xiezhu, 7 as stun)
    public enum EnumSkillBuffType
    {
        putongshanghai = 1,
        jinengputongshanghai = 2,
        jinengbaojishanghai = 3,
        jinengzhenshishanghai = 5,
        shanghaibeiji = 6,
        tile_baozha = 8,
        tile_du = 9,
        tile_jie = 10,
    }
}
