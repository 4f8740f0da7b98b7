namespace HellWarriors.Enum
{
    // Page of a Yongbing item's m_ctrl_change (buzu shows the red dot)
    public enum YongbingZhenrongStateType
    {
        chuzhan,
        buzu,
    }
}
