namespace HellWarriors.Enum
{
    // Page of the Home window (m_ctrl_home, see HomeView.RefreshTab)
    public enum EnumHomeTab
    {
        zhuCheng = 0,
        shouye = zhuCheng,
        Zhaohuan = 4,
    }
}
