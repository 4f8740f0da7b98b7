namespace HellWarriors.Enum
{
    // Function guide shown by the Jiaoxue window (its args[0], the m_ctrl_type page)
    public enum EnumFunctionGuideType
    {
        move = 0,
    }
}
