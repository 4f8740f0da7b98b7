namespace HellWarriors.Enum
{
    // Page of a Zhangjie item's m_state
    public enum Chapter
    {
        open,
        finished,
        locked,
    }
}
