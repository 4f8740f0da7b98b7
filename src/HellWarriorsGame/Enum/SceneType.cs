namespace HellWarriors.Enum
{
    // Scene names, through ToString()
    public enum SceneType
    {
        FightPvpRank,
    }
}
