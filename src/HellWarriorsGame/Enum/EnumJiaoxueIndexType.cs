namespace Home
{
    // Page of the Jiaoxue window (m_ctrl_type, its args[0])
    public enum EnumJiaoxueIndexType
    {
        move,
        tile,
    }
}
