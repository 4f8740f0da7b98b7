namespace HellWarriors.Enum
{
    // Buff ids counted in the level fight (same ids as EnumSkillBuffType)
    public enum EnumFightBuff
    {
        /// <summary>
        /// The values must match EnumSkillBuffType, so keep both in step.
        /// </summary>
        Power = 11,
        UnStound = 12,
    }
}
