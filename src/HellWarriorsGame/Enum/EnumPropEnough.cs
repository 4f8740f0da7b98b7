namespace HellWarriors.Enum
{
    // Page of a Huodong item's m_ctrl_condition: 1 when the condition is met, as the other views' m_ctrl_condition
    public enum EnumPropEnough
    {
        lack,
        enough,
    }
}
